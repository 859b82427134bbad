// Stand-in for the telematics SDK's Android platform library: what the device's sensors recorded
// and the SDK's cloud worked out, read from its data file (journeys.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using SysaTo.Core.Enums;
using SysaTo.Core.Models;

namespace SysaTo.Droid.Telematics
{
    internal class DeviceData
    {
        /// <summary>
        /// Set for a device the SDK does not support; null for a supported one.
        /// </summary>
        public UnsupportedPlatformReason? UnsupportedReason { get; set; }

        public bool RequiresAuthorisationCode { get; set; } = true;

        /// <summary>
        /// The driver's score from the SDK's cloud; null before there is one.
        /// </summary>
        public Score Score { get; set; }

        public List<RecordedJourney> Journeys { get; set; } = new List<RecordedJourney>();

        public static DeviceData Load(string path)
        {
            if (!File.Exists(path))
            {
                return new DeviceData();
            }

            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            options.Converters.Add(new JsonStringEnumConverter());
            return JsonSerializer.Deserialize<DeviceData>(File.ReadAllText(path), options) ?? new DeviceData();
        }
    }

    /// <summary>
    /// One trip as the sensors recorded it: the route points and the driving events on it.
    /// </summary>
    internal class RecordedJourney
    {
        public long JourneyId { get; set; }
        public string StartingSuburb { get; set; }
        public string EndingSuburb { get; set; }
        public int Classification { get; set; }
        public bool Paired { get; set; }
        public List<Location> Locations { get; set; } = new List<Location>();
        public List<Event> Events { get; set; } = new List<Event>();
    }
}
