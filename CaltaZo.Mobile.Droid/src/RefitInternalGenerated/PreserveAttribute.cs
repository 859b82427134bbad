/*
 * A marker attribute that the Xamarin linker recognizes by name, keeping annotated code from being
 * stripped; the linker reads AllMembers and Conditional.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Droid.RefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}
