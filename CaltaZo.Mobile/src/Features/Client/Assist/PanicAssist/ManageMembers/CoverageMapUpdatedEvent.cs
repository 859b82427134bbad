/*
 * Prism pub-sub event that hands a CoverageAreasResult to every subscriber when it is published.
 */
using Prism.Events;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
    public class CoverageMapUpdatedEvent : PubSubEvent<CoverageAreasResult>
    {
    }
}
