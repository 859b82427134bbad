/*
 * Marker attribute whose two boolean fields are set as named arguments.
 */
using System;

namespace SysaTo.Core.Attributes
{
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}
