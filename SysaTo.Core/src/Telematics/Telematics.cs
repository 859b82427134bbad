/*
 * Picks the platform ITelematics once, in the static constructor, by trying an iOS factory type
 * and then an Android one through AssemblyFinder. The first factory that resolves supplies the
 * instance, and Instance returns that same object on every call.
 */
using System;

using SysaTo.Core.Attributes;
using SysaTo.Core.Exceptions;
using SysaTo.Core.Helpers;
using SysaTo.Core.Telematics.Interfaces;

namespace SysaTo.Core.Telematics
{
    [Preserve( AllMembers = true )]
    public static class Telematics
    {
        private static readonly ITelematics TelematicsImplementation = null;

        static Telematics()
        {
            ITelematicsFactory factory = AssemblyFinder
                .AttemptToLoadType<ITelematicsFactory>( "SysaTo.iOS.Telematics.IosTelematicsFactory, SysaTo.iOS, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null" );
            // Null means the iOS type name did not resolve in this process.
            if ( factory == null )
            {
                factory = AssemblyFinder.AttemptToLoadType<ITelematicsFactory>(
                                              "SysaTo.Droid.Telematics.AndroidTelematicsFactory, SysaTo.Droid, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null" );
                if ( factory == null )
                {
                    // Leaves the field null, so every Instance access throws TelematicsException.
                    return;
                }
            }

            // An exception from Create escapes the static constructor and surfaces as
            // TypeInitializationException on later use of this class.
            TelematicsImplementation = factory.Create();
        }

        public static ITelematics Instance {
            get {
                if ( TelematicsImplementation == null )
                {
                    throw new TelematicsException( "Could not find a platform specific telematics library." );
                }

                return TelematicsImplementation;
            }
        }
    }
}
