/*
 * Read-only latitude, longitude and accuracy. LocationService builds it with accuracy 0 when the
 * platform reports none.
 */
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Services.Location
{
    public class Position
    {
        public Position(double latitude, double longitude, double accuracy)
        {
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double Accuracy { get; }
    }
}
