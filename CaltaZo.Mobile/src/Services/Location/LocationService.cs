/*
 * Wraps device location: permission checks and requests through Xamarin.Essentials, one-off and
 * last-known fixes, reverse geocoding to a short address, and continuous updates from the
 * Geolocator plugin re-raised as this service's own events. The LocationPrompted app setting is
 * shared state: RequestPermissionsAsync sets it, while ShouldRequestPermissionsAsync and
 * PermissionPrompted read it. PositionUpdate and PositionError fire only after
 * StartListeningForLocation, and StopListeningForLocation detaches the same handlers.
 * GetPositionAndAddress chains GetPositionAsync and GetAddress and keeps the latest pair in a
 * field.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using Debug = System.Diagnostics.Debug;
using Position = CaltaZo.Mobile.Services.Location.Position;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Settings;

namespace CaltaZo.Mobile.Services.Location
{
    public class LocationService : ILocationService
    {
        private readonly ILocalAppSettings _appSettings;
        /// <summary>
        /// Holds the last result of GetPositionAndAddress, which is the only method that writes or
        /// reads it.
        /// </summary>
        private (Position Position, string Address) _positionAndAddressTuple;

        public LocationService(ILocalAppSettings appSettings)
        {
            _appSettings = appSettings;
        }

        /// <summary>
        /// Reports the Geolocator plugin's enabled flag. GetPositionAndAddress returns (null, null)
        /// when it is false.
        /// </summary>
        public bool IsEnabled => CrossGeolocator.Current.IsGeolocationEnabled;

        public event EventHandler<PositionEventArgs> PositionUpdate;
        public event EventHandler<PositionErrorEventArgs> PositionError;

        public async Task<bool> CheckPermissionsAsync(bool requireAlwaysPermission)
        {
            PermissionStatus permissionStatus;
            if (requireAlwaysPermission)
            {
                // ConfigureAwait(false) lets the continuation run off the calling thread; only the
                // status comparison follows it.
                permissionStatus = await
                    Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationAlways>().ConfigureAwait(false);
            }
            else
            {
                permissionStatus = await
                    Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>().ConfigureAwait(false);
            }

            return permissionStatus == PermissionStatus.Granted;
        }

        /// <summary>
        /// Gets the address based on the position
        /// </summary>
        /// <returns>The address.</returns>
        /// <param name="position">Position.</param>
        public async Task<string> GetAddress(Position position)
        {
            try
            {
                var geocoder = new Xamarin.Forms.Maps.Geocoder();
                var xamarinPosition = new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude);
                var address = (await geocoder.GetAddressesForPositionAsync(xamarinPosition)).FirstOrDefault();
                if (address == null)
                {
                    return null;
                }
                
                // Newlines become commas so multi-line results split the same way, and only the
                // first two parts are kept. For example, "A\nB, C" gives "A, B".
                var addressTokenArr = address.Replace("\n", ",").Split(',').Take(2).ToArray();
                return string.Join(", ", addressTokenArr);
            }
            catch (Exception e)
            {
                // Geocoder failures are logged and turned into null, the same result as no address
                // found, so callers need only a null check.
                Log.Error(e, "Exception when getting address in location service");
                return null;
            }
        }

        /// <summary>
        /// Gets the current position of the device.
        /// </summary>
        /// <returns>Task returning the Position</returns>
        /// <param name="desiredAccuracy">Desired accuracy in meters</param>
        /// <param name="timeout">Time to wait for a location</param>
        /// <param name="cancellationToken">Cancellation token to stop the request</param>
        public async Task<Position> GetPositionAsync(double desiredAccuracy, TimeSpan? timeout = null,
            CancellationToken? cancellationToken = null)
        {
            // Maps the accuracy in metres to an Essentials accuracy level, with thresholds that
            // differ by platform.
            var accuracy = GetGeolocationAccuracyFromDesiredAccuracy(desiredAccuracy);
            // A missing timeout is passed as TimeSpan.Zero and a missing token as
            // CancellationToken.None.
            var location = await Xamarin.Essentials.Geolocation.GetLocationAsync(new GeolocationRequest(accuracy, timeout ?? TimeSpan.Zero), cancellationToken ?? CancellationToken.None);
            if (location == null)
            {
                return null;
            }
            // A fix that reports no accuracy gets 0.
            return new Position(location.Latitude, location.Longitude, location.Accuracy ?? 0);
        }

        public async Task StartListeningForLocation()
        {
            IGeolocator locator = CrossGeolocator.Current;
            // The IsListening check keeps a second call from subscribing the handlers twice.
            if (CrossGeolocator.IsSupported && locator.IsGeolocationAvailable &&
                locator.IsGeolocationEnabled && !locator.IsListening)
            {
                // Starts updates with no minimum interval and a minimum distance of 25 metres.
                await locator.StartListeningAsync(TimeSpan.Zero, 25);
                locator.PositionChanged += LocatorOnPositionChanged;
                locator.PositionError += LocatorOnPositionError;
            }
        }

        /// <summary>
        /// Reads and writes the shared LocationPrompted setting directly, so setting it changes
        /// what ShouldRequestPermissionsAsync returns.
        /// </summary>
        public bool PermissionPrompted
        {
            get => _appSettings.LocationPrompted;
            set => _appSettings.LocationPrompted = value;
        }

        private void LocatorOnPositionChanged(object sender, PositionEventArgs e)
        {
            // Copying the event to a local first means an unsubscribe on another thread between
            // the null check and the call cannot raise a NullReferenceException.
            var positionEventHandler = PositionUpdate;
            positionEventHandler?.Invoke(sender, e);
        }

        private void LocatorOnPositionError(object sender, PositionErrorEventArgs e)
        {
            var errorEventHandler = PositionError;
            errorEventHandler?.Invoke(sender, e);
        }

        public async Task StopListeningForLocation()
        {
            IGeolocator locator = CrossGeolocator.Current;
            if (CrossGeolocator.IsSupported && locator.IsGeolocationAvailable &&
                locator.IsGeolocationEnabled && locator.IsListening)
            {
                // Detaches the handlers that StartListeningForLocation attached, so this service's
                // events stop firing. The guard makes the call do nothing when not listening.
                locator.PositionChanged -= LocatorOnPositionChanged;
                locator.PositionError -= LocatorOnPositionError;
                await locator.StopListeningAsync();
            }
        }

        /// <summary>
        /// Prompts the user if access has not been determined
        /// </summary>
        /// <param name="requireAlwaysPermission">Permission required for required location always</param>
        /// <returns>True or false if access was granted</returns>
        public async Task<bool> RequestPermissionsAsync(bool requireAlwaysPermission)
        {
            // The flag is set before the request, so it stays set even if the request is denied or
            // throws.
            _appSettings.LocationPrompted = true;

            PermissionStatus permissionStatus;
            if (requireAlwaysPermission)
            {
                permissionStatus = await PermissionsHelper.RequestAsync<Xamarin.Essentials.Permissions.LocationAlways>();
            }
            else
            {
                permissionStatus = await PermissionsHelper.RequestAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
            }

            return permissionStatus == PermissionStatus.Granted;
        }

        public async Task<Position> GetLastKnownPosition()
        {
            var location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
            // With no cached fix, a fresh one is requested at default accuracy with a 10 second
            // timeout. If both come back null, the result is null.
            if (location == null)
            {
                var requestLocation = await Xamarin.Essentials.Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Default, TimeSpan.FromSeconds(10)));
                if (requestLocation == null)
                {
                    return null;
                }
                location = new Xamarin.Essentials.Location
                {
                    Latitude = requestLocation.Latitude,
                    Longitude = requestLocation.Longitude,
                    Accuracy = requestLocation.Accuracy
                };
            }
            return new Position(location.Latitude, location.Longitude, location.Accuracy ?? 0);
        }

        public async Task<(Position, string)> GetPositionAndAddress()
        {
            if (IsEnabled)
            {
                // A 50 metre request maps to Medium accuracy on iOS and High on other platforms.
                var position = await GetPositionAsync(50, TimeSpan.FromSeconds(10));
                if (position != null)
                {
                    var address = await GetAddress(position);
                    // A blank or failed geocode still returns the position, paired with "Unknown".
                    _positionAndAddressTuple = string.IsNullOrWhiteSpace(address) ?
                        (position, "Unknown") : (position, address);
                }
                else
                {
                    // No fix yields (null, "Unknown"), unlike the disabled case, which yields
                    // (null, null).
                    _positionAndAddressTuple = (null, "Unknown");
                }

                return _positionAndAddressTuple;
            }

            return (null, null);
        }

        public Task<bool> ShouldRequestPermissionsAsync(bool requireAlwaysPermission)
        {
            // Returns true until RequestPermissionsAsync has run once, whichever permission kind
            // was asked for.
            return Task.FromResult(!_appSettings.LocationPrompted);
        }

        /// <summary>
        /// On iOS, values up to 10 give High, up to 100 Medium and up to 1000 Low. On other
        /// platforms, up to 100 gives High, up to 500 Medium and up to 1000 Low. Beyond 1000 gives
        /// Lowest everywhere, so 300 gives Low on iOS but Medium elsewhere.
        /// </summary>
        private GeolocationAccuracy GetGeolocationAccuracyFromDesiredAccuracy(double desiredAccuracy)
        {
            var resultAccuracy = GeolocationAccuracy.Lowest;

            if (Device.RuntimePlatform == Device.iOS)
            {
                if (desiredAccuracy <= 10)
                {
                    resultAccuracy = GeolocationAccuracy.High;
                }
                else if (desiredAccuracy <= 100)
                {
                    resultAccuracy = GeolocationAccuracy.Medium;
                }
                else if (desiredAccuracy <= 1000)
                {
                    resultAccuracy = GeolocationAccuracy.Low;
                }
                else
                {
                    resultAccuracy = GeolocationAccuracy.Lowest;
                }
            }
            else
            {
                if (desiredAccuracy <= 100)
                {
                    return GeolocationAccuracy.High;
                }

                if (desiredAccuracy <= 500)
                {
                    return GeolocationAccuracy.Medium;
                }
                
                if (desiredAccuracy <= 1000)
                {
                    return GeolocationAccuracy.Low;
                }
                
                return GeolocationAccuracy.Lowest;
            }

            return resultAccuracy;
        }
    }
}
