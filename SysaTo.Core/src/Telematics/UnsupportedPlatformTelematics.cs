/*
 * ITelematics implementation that reports a reason chosen at construction and the version of its
 * own assembly, while every other property and method throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

using SysaTo.Core.Attributes;
using SysaTo.Core.Enums;
using SysaTo.Core.Models;
using SysaTo.Core.Telematics.Interfaces;

namespace SysaTo.Core.Telematics
{
    [Preserve( AllMembers = true )]
    public class UnsupportedPlatformTelematics : ITelematics
    {
        /// <summary>
        /// The reason defaults to NotSpecified and stays fixed for the object's lifetime.
        /// </summary>
        public UnsupportedPlatformTelematics( UnsupportedPlatformReason reason = UnsupportedPlatformReason.NotSpecified )
        {
            UnsupportedPlatformReason = reason;
        }

        #region ITelematics implementation

        public string Version {
            get {
                AssemblyName assemblyName = new AssemblyName( typeof( UnsupportedPlatformTelematics ).GetTypeInfo().Assembly.FullName );
                return assemblyName.Version.Major + "." + assemblyName.Version.Minor;
            }
        }

        public bool IsPlatformSupported {
            get {
                // Throws rather than returning false; UnsupportedPlatformReason is the member here
                // that describes the lack of support.
                throw new NotSupportedException();
            }
        }

        public bool RequiresAuthorisationCode {
            get {
                throw new NotSupportedException();
            }
        }

        public Task StartAsync()
        {
            // The Task-returning methods throw synchronously at the call, not through a faulted
            // task, so the exception appears before any await.
            throw new NotSupportedException();
        }

        public Task StopAsync()
        {
            throw new NotSupportedException();
        }

        public Task<Score> GetScoreAsync()
        {
            throw new NotSupportedException();
        }

        public Task<Journey> GetLastJourney()
        {
            throw new NotSupportedException();
        }

        public DateTimeOffset? LastUploaded {
            get {
                throw new NotSupportedException();
            }
        }

        public event EventHandler MonitoringStarted;

        public event EventHandler MonitoringStopped;

        public Task<IList<Journey>> GetJourneysAsync()
        {
            throw new NotSupportedException();
        }

        public Task SetAuthorisationCodeAsync(string authorisationCode)
        {
            throw new NotSupportedException();
        }

        public Task<JourneyDetail> GetJourneyDetailAsync( long journeyId )
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Get-only auto-property, assigned once in the constructor.
        /// </summary>
        public UnsupportedPlatformReason UnsupportedPlatformReason { get; }

        public Task SetShowDvPNotifications( bool showDvPNotifications )
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
