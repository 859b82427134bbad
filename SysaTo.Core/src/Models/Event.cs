/*
 * Plain data holder for one recorded event: a code, a timestamp and estimated coordinates.
 * ToString prints all four values, timestamp first.
 */
using System;

using SysaTo.Core.Attributes;

namespace SysaTo.Core.Models
{
    [Preserve( AllMembers = true )]
    public class Event
    {
        public string EventCode { get; set; }

        public DateTimeOffset Timestamp { get; set; }

        public double EstimatedLatitude { get; set; }

        public double EstimatedLongitude { get; set; }

        public override string ToString()
        {
            return string.Format(
                "[Event: Timestamp={0}, EventCode={1}, EstimatedLatitude={2}, EstimatedLongitude={3}]", Timestamp, EventCode, EstimatedLatitude, EstimatedLongitude );
        }
    }
}
