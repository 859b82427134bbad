using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Payload is the callout as last returned, with its events.
    /// </summary>
    public class PanicAssistUpdateEvent : PubSubEvent<PanicAssistUpdateEventPayload>
    {
    }
}
