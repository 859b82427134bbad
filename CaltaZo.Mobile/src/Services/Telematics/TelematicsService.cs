using System;
using System.Threading.Tasks;
using SysaTo.Core.Exceptions;
using SysaTo.Core.Telematics.Interfaces;

namespace CaltaZo.Mobile.Services.Telematics
{
    /// <summary>
    /// SmartDrive's use of the telematics SDK: the platform library 007 finds, authorised with the
    /// code from the smartdrive/authcode service. IsSupported is false when no platform library is
    /// found or the library says the device is not supported; the other members then throw.
    /// </summary>
    public class TelematicsService
    {
        private readonly ITelematicsAuthCodeService _authCodeService;
        private readonly Lazy<ITelematics> _telematics = new Lazy<ITelematics>(FindTelematics);
        private bool _isAuthorised;

        public TelematicsService(ITelematicsAuthCodeService authCodeService)
        {
            _authCodeService = authCodeService;
        }

        public bool IsSupported
        {
            get
            {
                try
                {
                    return _telematics.Value?.IsPlatformSupported == true;
                }
                catch (NotSupportedException)
                {
                    // The SDK's unsupported-platform fallback answers even this query by throwing.
                    return false;
                }
            }
        }

        /// <summary>
        /// Why the device is not supported: Device when no platform library is found, else the
        /// library's reason (the two enums share their values).
        /// </summary>
        public UnsupportedReason UnsupportedReason => _telematics.Value == null
            ? UnsupportedReason.Device
            : (UnsupportedReason)_telematics.Value.UnsupportedPlatformReason;

        /// <summary>
        /// Starts recording for an enrolled client. When the SDK needs an authorisation code it is
        /// fetched from the server first: once, or again when forceAuthorisation is set.
        /// </summary>
        public async Task StartTelematicsAsync(bool forceAuthorisation)
        {
            var telematics = GetSupportedTelematics();

            if (telematics.RequiresAuthorisationCode && (forceAuthorisation || !_isAuthorised))
            {
                var authorisation = await _authCodeService.GetAuthorizationCodeAsync();
                await telematics.SetAuthorisationCodeAsync(authorisation.AuthCode);
                _isAuthorised = true;
            }

            await telematics.StartAsync();
        }

        /// <summary>
        /// Starts recording again with the authorisation already given.
        /// </summary>
        public Task StartAsync()
        {
            return GetSupportedTelematics().StartAsync();
        }

        public async Task StopTelematicsAsync()
        {
            await GetSupportedTelematics().StopAsync();
            _isAuthorised = false;
        }

        /// <summary>
        /// The driver's scores as the SDK's cloud has worked them out; null when there are none yet.
        /// </summary>
        public async Task<Score> GetScoreAsync()
        {
            var score = await GetSupportedTelematics().GetScoreAsync();

            if (score == null)
            {
                return null;
            }

            return new Score
            {
                Progress = score.Progress,
                Notes = score.Notes,
                Distance = score.Distance,
                DistanceNotes = score.DistanceNotes,
                Smoothness = score.Smoothness,
                SmoothnessNotes = score.SmoothnessNotes,
                Speed = score.Speed,
                SpeedNotes = score.SpeedNotes,
                TimeOfDay = score.TimeOfDay,
                TimeOfDayNotes = score.TimeOfDayNotes,
                PhoneUsage = score.PhoneUsage,
                PhoneUsageNotes = score.PhoneUsageNotes
            };
        }

        /// <summary>
        /// Turns the SDK's distracted-driving (DvP) notifications on or off.
        /// </summary>
        public Task SetDvPEnabled(bool enabled)
        {
            return GetSupportedTelematics().SetShowDvPNotifications(enabled);
        }

        private ITelematics GetSupportedTelematics()
        {
            if (!IsSupported)
            {
                throw new TelematicsException("Telematics is not supported on this device.");
            }

            return _telematics.Value;
        }

        private static ITelematics FindTelematics()
        {
            try
            {
                return SysaTo.Core.Telematics.Telematics.Instance;
            }
            catch (TelematicsException)
            {
                // No platform library was found.
                return null;
            }
        }
    }
}
