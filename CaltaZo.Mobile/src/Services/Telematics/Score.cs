/*
 * Carries a driving score as plain settable values: an overall Progress and Notes, then a number
 * and note for each of five factors, with no logic or range checks.
 */
namespace CaltaZo.Mobile.Services.Telematics
{
    public class Score
    {
        public double Progress { get; set; }

        public string Notes { get; set; }

        public double Distance { get; set; }

        public string DistanceNotes { get; set; }

        public double Smoothness { get; set; }

        public string SmoothnessNotes { get; set; }

        public double Speed { get; set; }

        public string SpeedNotes { get; set; }

        public double TimeOfDay { get; set; }

        public string TimeOfDayNotes { get; set; }

        public double PhoneUsage { get; set; }

        public string PhoneUsageNotes { get; set; }
    }
}
