/*
 * Chooses a support number from the device's local time of day, the isClient flag and the
 * isNamClient flag, then dials it by opening a tel: URI through the Xamarin.Essentials Launcher.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Helpers
{
    public static class CallOUTHelper
    {
        public static string GetCallCaltazoNumber(bool isClient, bool isNamClient = false)
        {
            TimeSpan startTime = TimeSpan.Parse("08:00"); // 8 AM
            TimeSpan endTime = TimeSpan.Parse("18:00"); // 6 PM
            var now = DateTime.Now.TimeOfDay;

            // Both ends are inclusive, so 08:00 and 18:00 count as office hours. From just after
            // 18:00 the rescue number is chosen.
            if (now >= startTime && now <= endTime)
            {
                return isClient
                    ? isNamClient
                        ? AppSettings.TelephoneNumbers.NamPhoneClientCare
                        : AppSettings.TelephoneNumbers.PhoneClientCare
                    : isNamClient
                        ? AppSettings.TelephoneNumbers.NamPhoneSales
                        : AppSettings.TelephoneNumbers.PhoneSales;
            }

            // Outside office hours isClient is ignored. A sales caller at 19:00 gets the same
            // rescue number as a client.
            return isNamClient
                ? AppSettings.TelephoneNumbers.NamPhoneRescue
                : AppSettings.TelephoneNumbers.PhoneRescue;
        }

        public static async Task CallCaltaZo(bool isClient = true, bool isNamClient = false)
        {
            var callNumber = GetCallCaltazoNumber(isClient, isNamClient);

            await Launcher.OpenAsync(new Uri($"tel:{callNumber}"));
        }
    }
}
