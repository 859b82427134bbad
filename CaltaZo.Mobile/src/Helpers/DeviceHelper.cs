using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers
{
    public static class DeviceHelper
    {
        /// <summary>
        /// A new list is built on every read.
        /// </summary>
        private static IEnumerable<string> DevicesWithANotch =>
            new List<string>
            {
                // iPhone X
                "iPhone10,3",
                "iPhone10,6",
                //iPhone XS
                "iPhone11,2",
                //iPhone XS Max
                "iPhone11,4",
                "iPhone11,6",
                //iPhone XR
                "iPhone11,8",
                //iPhone 11 Pro
                "iPhone12,3",
                //iPhone 11 Pro Max
                "iPhone12,5",
                //iPhone 11
                "iPhone12,1"
            };

        /// <summary>
        /// Only an exact model string match counts, so models missing from the list report no
        /// notch.
        /// </summary>
        public static bool DeviceHasNotch()
        {
            var modelNumber = DeviceInfo.Model;

            return !string.IsNullOrWhiteSpace(modelNumber) && modelNumber.Contains("iPhone") &&
                   DevicesWithANotch.Contains(modelNumber);
        }
        
        /// <summary>
        /// True on every platform other than Android, and on Android when the release major version
        /// is 10 (API level 29) or lower.
        /// </summary>
        public static bool RequiresAlwaysLocationPermission() =>
            Device.RuntimePlatform != Device.Android || DeviceInfo.Version.Major <= 10;
    }
}
