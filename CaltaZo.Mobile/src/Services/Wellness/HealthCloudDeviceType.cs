/*
 * Health cloud device kinds with fixed numbers; no member takes the value 2.
 */
namespace CaltaZo.Mobile.Services.Wellness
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
        Strava = 8
    }
}
