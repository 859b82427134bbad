/*
 * Data shapes for activity sync: a timestamped numeric sample, and a payload holding a success
 * flag with activity data as a string.
 */
namespace CaltaZo.Mobile.Services.DeviceLinking
{
    public class ActivitySample
    {
        public int TimeStamp { get; set; }

        public double Value { get; set; }
    }

    public class HealthKitSyncPayload
    {
        public bool Success { get; set; }

        public string ActivityData { get; set; }
    }
}
