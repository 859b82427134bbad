/*
 * Holds numeric ratings for distance, speed, time of day, smoothness and phone usage, each paired
 * with a notes string, plus overall Notes and a Progress value.
 */
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Models
{
    [Preserve( AllMembers = true )]
    public class Score
    {
        public string Notes { get; set; }

        public double Speed { get; set; }

        public double Progress { get; set; }

        public double Distance { get; set; }

        public double TimeOfDay { get; set; }

        public double Smoothness { get; set; }

        public double PhoneUsage { get; set; }

        public string SpeedNotes { get; set; }

        public string DistanceNotes { get; set; }

        public string TimeOfDayNotes { get; set; }

        public string SmoothnessNotes { get; set; }

        public string PhoneUsageNotes { get; set; }

        public override string ToString()
        {
            // Prints all twelve properties in an order unlike the declaration order, ratings
            // before notes; an unset notes string prints as empty text, e.g. Notes=.
            return string.Format(
                "[Score: Distance={0}, Speed={1}, TimeOfDay={2}, Smoothness={3}, Notes={4}, DistanceNotes={5}, SpeedNotes={6}, TimeOfDayNotes={7}, SmoothnessNotes={8}, Progress={9}, PhoneUsage={10}, PhoneUsageNotes={11}]",
                Distance, Speed, TimeOfDay, Smoothness, Notes, DistanceNotes, SpeedNotes, TimeOfDayNotes, SmoothnessNotes, Progress, PhoneUsage, PhoneUsageNotes );
        }
    }
}
