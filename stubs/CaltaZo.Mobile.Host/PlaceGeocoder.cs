// Stand-in for the Android platform's geocoding service behind Xamarin.Forms.Maps.Geocoder, which CaltaZo.Mobile.Droid's
// MainActivity registers through Xamarin.FormsMaps.Init: a position's address is that of the nearest place in
// places.json (a short list of South African cities and suburbs), its lines joined by new lines as Android's
// address lines are; a position further than 25 km from every place has no address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Host
{
    public static class PlaceGeocoder
    {
        private const double EarthRadiusInMetres = 6371000;
        private const double FurthestInMetres = 25000;

        /// <summary>Gives the app's Geocoder the places in places.json beside the host, as Xamarin.FormsMaps.Init does the platform's service.</summary>
        public static void Init()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(PlaceGeocoder).Assembly.Location), "places.json");
            var places = JsonConvert.DeserializeObject<List<Place>>(File.ReadAllText(path));
            Geocoder.AddressesForPosition = position => Task.FromResult(places
                .Select(place => (Place: place, Metres: DistanceInMetres(position, place)))
                .Where(near => near.Metres <= FurthestInMetres)
                .OrderBy(near => near.Metres)
                .Take(1)
                .Select(near => string.Join("\n", near.Place.Address)));
        }

        /// <summary>The great-circle distance between the position and the place.</summary>
        private static double DistanceInMetres(Position position, Place place)
        {
            double ToRadians(double degrees) => degrees * Math.PI / 180;

            var a = Math.Pow(Math.Sin(ToRadians(place.Latitude - position.Latitude) / 2), 2)
                    + Math.Cos(ToRadians(position.Latitude)) * Math.Cos(ToRadians(place.Latitude)) * Math.Pow(Math.Sin(ToRadians(place.Longitude - position.Longitude) / 2), 2);
            return 2 * EarthRadiusInMetres * Math.Asin(Math.Sqrt(a));
        }

        private class Place
        {
            public double Latitude { get; set; }

            public double Longitude { get; set; }

            /// <summary>The address lines, most particular first.</summary>
            public string[] Address { get; set; }
        }
    }
}
