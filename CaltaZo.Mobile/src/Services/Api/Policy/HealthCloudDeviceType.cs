/*
 * Device sources with explicit codes. The value 2 is skipped, so Garmin is 3.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public enum HealthCloudDeviceType
    {
        FitBit = 0,
        GoogleFit = 1,
        Garmin = 3,
        TomTom = 4,
        Polar = 5,
        HealthKit = 6,
        Suunto = 7,
        Strava = 8,
    }
}
