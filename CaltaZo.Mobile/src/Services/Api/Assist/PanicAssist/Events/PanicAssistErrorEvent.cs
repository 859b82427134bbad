using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Payload is true while the callout updates fail, false once they succeed again.
    /// </summary>
    public class PanicAssistErrorEvent : PubSubEvent<bool>
    {
    }
}
