// Stand-in for the telematics SDK's Android platform library: the factory SysaTo.Core loads by
// name. It gives the device's telematics, or the SDK's unsupported-platform fallback when the
// device is set up as unsupported (journeys.json "unsupportedReason", or UnsupportedReason here).
using System;
using System.IO;
using SysaTo.Core.Enums;
using SysaTo.Core.Telematics;
using SysaTo.Core.Telematics.Interfaces;

namespace SysaTo.Droid.Telematics
{
    public class AndroidTelematicsFactory : ITelematicsFactory
    {
        /// <summary>
        /// When set, the device is not supported for this reason, whatever the data file says (set
        /// later, the device's telematics answers as not supported from then on).
        /// </summary>
        public static UnsupportedPlatformReason? UnsupportedReason { get; set; }

        /// <summary>
        /// The device's data file; by default journeys.json beside this assembly.
        /// </summary>
        public static string DataFile { get; set; } = Path.Combine(AppContext.BaseDirectory, "journeys.json");

        public ITelematics Create()
        {
            var device = DeviceData.Load(DataFile);
            var reason = UnsupportedReason ?? device.UnsupportedReason;

            if (reason != null)
            {
                return new UnsupportedPlatformTelematics(reason.Value);
            }

            return new AndroidTelematics(device);
        }
    }
}
