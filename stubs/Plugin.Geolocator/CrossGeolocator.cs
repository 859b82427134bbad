// Stand-in for Plugin.Geolocator: the device's location updates. A host or test moves the device
// (Geolocator.MoveTo) or makes it fail (Geolocator.Fail); listeners hear of it as on a phone.
using System;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static bool IsSupported => true;

        public static IGeolocator Current { get; } = new Geolocator();
    }

    public sealed class Geolocator : IGeolocator
    {
        private const double EarthRadiusInMetres = 6371000;

        private double _minimumDistance;
        private Position _lastReported;

        public bool IsGeolocationAvailable => true;

        /// <summary>
        /// Whether location is switched on in the device's settings.
        /// </summary>
        public bool IsGeolocationEnabled { get; set; } = true;

        public bool IsListening { get; private set; }

        public event EventHandler<PositionEventArgs> PositionChanged;

        public event EventHandler<PositionErrorEventArgs> PositionError;

        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance)
        {
            _minimumDistance = minimumDistance;
            _lastReported = null;
            IsListening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }

        /// <summary>
        /// The device now is at the position; while listening, it is reported once it lies the minimum
        /// distance away from the last one reported.
        /// </summary>
        public void MoveTo(Position position)
        {
            if (!IsListening || (_lastReported != null && DistanceInMetres(_lastReported, position) < _minimumDistance))
            {
                return;
            }

            _lastReported = position;
            PositionChanged?.Invoke(this, new PositionEventArgs(position));
        }

        /// <summary>
        /// The device can no longer give positions (for example the permission was taken away).
        /// </summary>
        public void Fail(GeolocationError error)
        {
            if (IsListening)
            {
                PositionError?.Invoke(this, new PositionErrorEventArgs(error));
            }
        }

        private static double DistanceInMetres(Position from, Position to)
        {
            var latitude1 = ToRadians(from.Latitude);
            var latitude2 = ToRadians(to.Latitude);
            var halfChordSquared = Math.Pow(Math.Sin((latitude2 - latitude1) / 2), 2)
                + Math.Cos(latitude1) * Math.Cos(latitude2) * Math.Pow(Math.Sin(ToRadians(to.Longitude - from.Longitude) / 2), 2);
            return 2 * EarthRadiusInMetres * Math.Asin(Math.Sqrt(halfChordSquared));
        }

        private static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }
}
