// Stand-in for Xamarin.Essentials.Geolocation: the device is where it was set to be.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum GeolocationAccuracy
    {
        Default,
        Lowest,
        Low,
        Medium,
        High
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Radius in metres; null when unknown.
        /// </summary>
        public double? Accuracy { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>
        /// Where the device is; null when it cannot get a fix (then the calls return null, as a device does).
        /// </summary>
        public static Location DeviceLocation { get; set; } = new Location { Latitude = -26.2041, Longitude = 28.0473, Accuracy = 10 };

        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Fix());

        public static Task<Location> GetLocationAsync(GeolocationRequest request) =>
            GetLocationAsync(request, CancellationToken.None);

        public static Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromResult(Fix());
        }

        private static Location Fix()
        {
            var location = DeviceLocation;
            return location == null
                ? null
                : new Location { Latitude = location.Latitude, Longitude = location.Longitude, Accuracy = location.Accuracy, Timestamp = DateTimeOffset.UtcNow };
        }
    }
}
