/*
 * One timestamped position sample with latitude, longitude and speed. ToString prints the
 * timestamp first, then speed and the coordinates.
 */
using System;

using SysaTo.Core.Attributes;

namespace SysaTo.Core.Models
{
    [Preserve( AllMembers = true )]
    public class Location
    {
        public double Speed { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public DateTimeOffset Timestamp { get; set; }

        public override string ToString()
        {
            return string.Format( "[Location: Timestamp={0}, Speed={1}, Latitude={2}, Longitude={3}]", Timestamp, Speed, Latitude, Longitude );
        }
    }
}
