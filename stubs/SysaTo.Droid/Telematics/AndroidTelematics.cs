// Stand-in for the telematics SDK's Android platform library: the telematics of a plain device.
// Its recorded journeys and the cloud's scores come from journeys.json; the SDK's cloud answers
// only once the app has handed over its authorisation code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using SysaTo.Core.Enums;
using SysaTo.Core.Exceptions;
using SysaTo.Core.Models;
using SysaTo.Droid.Telematics.Interfaces;

namespace SysaTo.Droid.Telematics
{
    public class AndroidTelematics : IAndroidTelematics
    {
        private const double EarthRadiusInMetres = 6371000;

        private readonly DeviceData _device;
        private string _authorisationCode;

        internal AndroidTelematics(DeviceData device)
        {
            _device = device;
        }

        public string Version
        {
            get
            {
                var assemblyName = typeof(AndroidTelematics).GetTypeInfo().Assembly.GetName();
                return assemblyName.Version.Major + "." + assemblyName.Version.Minor;
            }
        }

        /// <summary>
        /// False on a device set up as unsupported after the SDK was first loaded (AndroidTelematicsFactory.UnsupportedReason).
        /// </summary>
        public bool IsPlatformSupported => AndroidTelematicsFactory.UnsupportedReason == null;

        public bool RequiresAuthorisationCode => _device.RequiresAuthorisationCode;

        /// <summary>
        /// Whether the sensors are recording.
        /// </summary>
        public bool IsMonitoring { get; private set; }

        /// <summary>
        /// Whether distracted-driving notifications are shown.
        /// </summary>
        public bool ShowDvPNotifications { get; private set; } = true;

        public UnsupportedPlatformReason UnsupportedPlatformReason => AndroidTelematicsFactory.UnsupportedReason ?? UnsupportedPlatformReason.NotSpecified;

        /// <summary>
        /// When the last recorded journey reached the cloud; null until the device is authorised.
        /// </summary>
        public DateTimeOffset? LastUploaded => IsAuthorised && _device.Journeys.Any()
            ? _device.Journeys.Select(ToJourney).Max(journey => journey.EndTime)
            : null;

        public event EventHandler MonitoringStarted;

        public event EventHandler MonitoringStopped;

        private bool IsAuthorised => !RequiresAuthorisationCode || !string.IsNullOrWhiteSpace(_authorisationCode);

        public Task SetAuthorisationCodeAsync(string authorisationCode)
        {
            if (string.IsNullOrWhiteSpace(authorisationCode))
            {
                throw new TelematicsNotAuthorisedException("An authorisation code is required.");
            }

            _authorisationCode = authorisationCode;
            return Task.CompletedTask;
        }

        public Task StartAsync()
        {
            EnsureAuthorised();

            if (!IsMonitoring)
            {
                IsMonitoring = true;
                MonitoringStarted?.Invoke(this, EventArgs.Empty);
            }

            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            if (IsMonitoring)
            {
                IsMonitoring = false;
                MonitoringStopped?.Invoke(this, EventArgs.Empty);
            }

            return Task.CompletedTask;
        }

        public Task<Score> GetScoreAsync()
        {
            EnsureAuthorised();
            return Task.FromResult(_device.Score);
        }

        public Task<IList<Journey>> GetJourneysAsync()
        {
            EnsureAuthorised();
            IList<Journey> journeys = _device.Journeys.Select(ToJourney).OrderBy(journey => journey.StartTime).ToList();
            return Task.FromResult(journeys);
        }

        public async Task<Journey> GetLastJourney()
        {
            return (await GetJourneysAsync()).LastOrDefault();
        }

        public Task<JourneyDetail> GetJourneyDetailAsync(long journeyId)
        {
            EnsureAuthorised();

            var journey = _device.Journeys.FirstOrDefault(recorded => recorded.JourneyId == journeyId)
                          ?? throw new TelematicsException($"No journey {journeyId} was recorded.");

            return Task.FromResult(new JourneyDetail
            {
                Locations = journey.Locations.OrderBy(location => location.Timestamp).ToList(),
                Events = journey.Events.OrderBy(journeyEvent => journeyEvent.Timestamp).ToList()
            });
        }

        public Task SetShowDvPNotifications(bool showDvPNotifications)
        {
            ShowDvPNotifications = showDvPNotifications;
            return Task.CompletedTask;
        }

        private void EnsureAuthorised()
        {
            if (!IsAuthorised)
            {
                throw new TelematicsNotAuthorisedException("The authorisation code has not been set.");
            }
        }

        /// <summary>
        /// The journey summary as the SDK works it out from the route points and events: the
        /// distance along the points, the share driven by day (06:00 to 18:00) and by night, and
        /// the count of each kind of event.
        /// </summary>
        private static Journey ToJourney(RecordedJourney recorded)
        {
            var locations = recorded.Locations.OrderBy(location => location.Timestamp).ToList();
            double distance = 0, daySeconds = 0, nightSeconds = 0;

            for (var i = 1; i < locations.Count; i++)
            {
                distance += DistanceInMetres(locations[i - 1], locations[i]);

                var seconds = (locations[i].Timestamp - locations[i - 1].Timestamp).TotalSeconds;
                var hour = locations[i - 1].Timestamp.Hour;
                if (hour >= 6 && hour < 18)
                {
                    daySeconds += seconds;
                }
                else
                {
                    nightSeconds += seconds;
                }
            }

            var totalSeconds = daySeconds + nightSeconds;

            return new Journey
            {
                JourneyId = recorded.JourneyId,
                StartTime = locations.FirstOrDefault()?.Timestamp ?? default,
                EndTime = locations.LastOrDefault()?.Timestamp ?? default,
                StartingSuburb = recorded.StartingSuburb,
                EndingSuburb = recorded.EndingSuburb,
                Classification = recorded.Classification,
                Paired = recorded.Paired,
                DistanceInMetres = Math.Round(distance),
                DayPerc = totalSeconds > 0 ? Math.Round(100 * daySeconds / totalSeconds, 1) : 0,
                NightPerc = totalSeconds > 0 ? Math.Round(100 * nightSeconds / totalSeconds, 1) : 0,
                NumEvents = recorded.Events.Count,
                NumBrakes = recorded.Events.Count(journeyEvent => journeyEvent.EventCode == "BRAKE"),
                NumAccelerations = recorded.Events.Count(journeyEvent => journeyEvent.EventCode == "ACCELERATE"),
                NumCorners = recorded.Events.Count(journeyEvent => journeyEvent.EventCode == "CORNER")
            };
        }

        private static double DistanceInMetres(Location from, Location to)
        {
            double ToRadians(double degrees) => degrees * Math.PI / 180;

            var latitudeDifference = ToRadians(to.Latitude - from.Latitude);
            var longitudeDifference = ToRadians(to.Longitude - from.Longitude);
            var a = Math.Pow(Math.Sin(latitudeDifference / 2), 2)
                    + Math.Cos(ToRadians(from.Latitude)) * Math.Cos(ToRadians(to.Latitude)) * Math.Pow(Math.Sin(longitudeDifference / 2), 2);

            return 2 * EarthRadiusInMetres * Math.Asin(Math.Sqrt(a));
        }
    }
}
