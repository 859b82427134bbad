/*
 * Wraps the SmartDrive HTTP endpoints on top of the authenticated HTTP base class and keeps the
 * app's local registration state in step with them. Each thin request method maps to one relative
 * URL, and the two higher-level calls build on them. After the server call succeeds, they set an
 * analytics user property, set the local IsRegisteredForSmartDrive flag and publish
 * SmartDriveRegistrationStatusChanged, in that order. A failed or throwing server call stops the
 * method before any of that local state changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class SmartDriveService : AuthenticatedHttpService, ITelematicsAuthCodeService
    {
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IAnalyticsService _analyticsService;
        private readonly IEventAggregator _eventAggregator;

        public SmartDriveService(IAuthProvider authProvider,
                                 ILocalAppSettings localAppSettings,
                                 IAnalyticsService analyticsService,
                                 IEventAggregator eventAggregator)
            : base(authProvider)
        {
            _localAppSettings = localAppSettings;
            _analyticsService = analyticsService;
            _eventAggregator = eventAggregator;
        }

        public async Task<AuthorizationCodeResult> GetAuthorizationCodeAsync()
            => await GetAsync<AuthorizationCodeResult>($"smartdrive/authcode");

        public virtual async Task<EnrollmentResult> EnrollAsClientAsync(string riskKey)
            => await PostAsync<EnrollmentResult>($"smartdrive/enroll/client", new { riskKey });

        public virtual async Task<EnrollmentResult> EnrollAsNonClientAsync(string modelCode)
            => await PostAsync<EnrollmentResult>($"smartdrive/enroll/nonclient", new { modelCode });

        /// <summary>
        /// Posts an empty object as the body; the response is read as object and discarded.
        /// </summary>
        public virtual async Task UnEnrollAsync()
            => await PostAsync<object>($"smartdrive/unenroll", new object());

        public virtual Task<List<VehicleMakes>> GetVehicleMakeLookup()
            => GetAsync<List<VehicleMakes>>("smartdrive/lookups/makes");

        /// <summary>
        /// Make and year go straight into the path, so make "BMW" with year "2019" requests
        /// smartdrive/lookups/makes/BMW/2019.
        /// </summary>
        public virtual Task<List<VehicleModels>> GetVehicleModelLookup(string make, string year)
            => GetAsync<List<VehicleModels>>($"smartdrive/lookups/makes/{make}/{year}");

        /// <summary>
        /// Requests the colours lookup path and reads the reply as a VehicleLookupResult.
        /// </summary>
        public Task<VehicleLookupResult> GetVehicleLookups()
            => GetAsync<VehicleLookupResult>("smartdrive/lookups/colours");

        /// <summary>
        /// The same vehicleKey is sent as riskKey for client enrollment and as modelCode for
        /// non-client enrollment.
        /// </summary>
        public async Task EnrollSmartDriveAsync(bool asClient, string vehicleKey)
        {
            if (asClient)
            {
                var enrollAsClientResult = await EnrollAsClientAsync(vehicleKey);

                // A failed result throws with the server message, so the analytics property, local
                // flag and event below are left untouched.
                if (!enrollAsClientResult.Success)
                {
                    throw new SmartDriveClientException(enrollAsClientResult.Message);
                }
            }
            else
            {
                var enrollAsNonClientResult = await EnrollAsNonClientAsync(vehicleKey);

                if (!enrollAsNonClientResult.Success)
                {
                    throw new SmartDriveClientException(enrollAsNonClientResult.Message);
                }
            }

            // Reached only after a successful enrollment on either branch; subscribers receive
            // true.
            _analyticsService.SetUserProperty("SmartDrive Registered", bool.TrueString);
            _localAppSettings.IsRegisteredForSmartDrive = true;
            _eventAggregator.GetEvent<SmartDriveRegistrationStatusChanged>().Publish(true);
        }

        /// <summary>
        /// Unenrolls on the server first; if that call throws, the analytics property, local flag
        /// and event stay as they were.
        /// </summary>
        public async Task UnEnrollSmartDriveAsync()
        {
            await UnEnrollAsync();

            // Mirrors the enrollment path with false values, so subscribers receive false.
            _analyticsService.SetUserProperty("SmartDrive Registered", bool.FalseString);
            _localAppSettings.IsRegisteredForSmartDrive = false;
            _eventAggregator.GetEvent<SmartDriveRegistrationStatusChanged>().Publish(false);
        }
    }
}
