// Stand-in for Xamarin.Forms.Maps.Geocoder: turns a position into addresses through the platform's geocoding
// service, which the platform (here the host) provides through AddressesForPosition.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
    public class Geocoder
    {
        /// <summary>The platform's reverse-geocoding service; unset until a platform provides one.</summary>
        public static Func<Position, Task<IEnumerable<string>>> AddressesForPosition { get; set; }

        public Task<IEnumerable<string>> GetAddressesForPositionAsync(Position position)
        {
            if (AddressesForPosition == null)
            {
                throw new InvalidOperationException("No geocoding service on this platform.");
            }

            return AddressesForPosition(position);
        }
    }
}
