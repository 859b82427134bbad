using Plugin.Geolocator.Abstractions;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events
{
    /// <summary>
    /// Payload is the user's last known position.
    /// </summary>
    public class PanicAssistUserLocationUpdateEvent : PubSubEvent<Position>
    {
    }
}
