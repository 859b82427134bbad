/*
 * Holds a journey's events and locations as two lists.
 */
using System.Collections.Generic;

using SysaTo.Core.Attributes;

namespace SysaTo.Core.Models
{
    [Preserve( AllMembers = true )]
    public class JourneyDetail
    {
        public IList<Event> Events { get; set; }

        public IList<Location> Locations { get; set; }

        public override string ToString()
        {
            // Each list prints through its own ToString, which for List<T> is a type name rather
            // than the items.
            return string.Format( "[JourneyDetail: Locations={0}, Events={1}]", Locations, Events );
        }
    }
}
