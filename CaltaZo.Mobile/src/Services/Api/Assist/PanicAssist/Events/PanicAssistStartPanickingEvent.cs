using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Raised when a panic callout starts; the incident service then listens for updates.
    /// </summary>
    public class PanicAssistStartPanickingEvent : PubSubEvent
    {
    }
}
