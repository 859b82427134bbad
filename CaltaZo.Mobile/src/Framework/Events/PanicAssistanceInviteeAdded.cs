/*
 * Prism pub/sub event whose payload is a single Invitee handed from publisher to subscribers.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Prism.Events;

namespace CaltaZo.Mobile.Framework.Events
{
    public class PanicAssistanceInviteeAdded: PubSubEvent<Invitee>
    {
        
    }

}
