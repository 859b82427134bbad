/*
 * Contract for the platform telematics implementations: version and support queries, authorisation
 * code handling, starting and stopping monitoring with matching events, and async retrieval of
 * scores, journeys and journey details. Instances come from ITelematicsFactory.Create and are
 * reached through Telematics.Instance; UnsupportedPlatformTelematics is the implementation in this
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SysaTo.Core.Attributes;
using SysaTo.Core.Enums;
using SysaTo.Core.Models;

namespace SysaTo.Core.Telematics.Interfaces
{
    [Preserve( AllMembers = true )]
    public interface ITelematics
    {
        [Preserve]
        string Version { get; }

        [Preserve]
        bool IsPlatformSupported { get; }

        [Preserve]
        bool RequiresAuthorisationCode { get; }

        [Preserve]
        Task StartAsync();

        [Preserve]
        Task StopAsync();

        [Preserve]
        Task<Score> GetScoreAsync();

        [Preserve]
        Task<Journey> GetLastJourney();

        [Preserve]
        DateTimeOffset? LastUploaded { get; }

        [Preserve]
        event EventHandler MonitoringStarted;

        [Preserve]
        event EventHandler MonitoringStopped;

        [Preserve]
        Task<IList<Journey>> GetJourneysAsync();

        [Preserve]
        Task SetAuthorisationCodeAsync( string authorisationCode );

        [Preserve]
        Task<JourneyDetail> GetJourneyDetailAsync( long journeyId );

        [Preserve]
        UnsupportedPlatformReason UnsupportedPlatformReason { get; }

        [Preserve]
        Task SetShowDvPNotifications( bool showDvPNotifications );
    }
}
