using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Raised when the device loses its connection during a callout.
    /// </summary>
    public class PanicAssistConnectivityLostEvent : PubSubEvent
    {
    }
}
