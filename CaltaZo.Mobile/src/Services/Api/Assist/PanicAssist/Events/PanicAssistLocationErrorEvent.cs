using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Raised when the user's location cannot be read during a callout.
    /// </summary>
    public class PanicAssistLocationErrorEvent : PubSubEvent
    {
    }
}
