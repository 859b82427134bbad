/*
 * Plain data holder summarising one journey: identifier, start and end times and suburbs,
 * distance, day and night shares, a classification, a pairing flag, and counts of accelerations,
 * brakes, corners and events.
 */
using System;

using SysaTo.Core.Attributes;

namespace SysaTo.Core.Models
{
    [Preserve( AllMembers = true )]
    public class Journey
    {
        public bool Paired { get; set; }

        public int NumBrakes { get; set; }

        public int NumEvents { get; set; }

        public int NumCorners { get; set; }

        public long JourneyId { get; set; }

        public double DayPerc { get; set; }

        public double NightPerc { get; set; }

        public int Classification { get; set; }

        public string EndingSuburb { get; set; }

        public int NumAccelerations { get; set; }

        public string StartingSuburb { get; set; }

        public DateTimeOffset EndTime { get; set; }

        public double DistanceInMetres { get; set; }

        public DateTimeOffset StartTime { get; set; }

        /// <summary>
        /// Prints all fourteen properties in a fixed order that differs from declaration order,
        /// starting with JourneyId, StartTime and EndTime; a null suburb prints as empty text, e.g.
        /// StartingSuburb=.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[Journey: JourneyId={0}, StartTime={1}, EndTime={2}, Classification={3}, StartingSuburb={4}, EndingSuburb={5}, DistanceInMetres={6}, DayPerc={7}, NightPerc={8}, Paired={9}, NumAccelerations={10}, NumBrakes={11}, NumCorners={12}, NumEvents={13}]",
                JourneyId, StartTime, EndTime, Classification, StartingSuburb, EndingSuburb, DistanceInMetres, DayPerc, NightPerc, Paired, NumAccelerations, NumBrakes,
                NumCorners, NumEvents );
        }
    }
}
