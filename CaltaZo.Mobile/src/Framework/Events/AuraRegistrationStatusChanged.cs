using Prism.Events;

namespace CaltaZo.Mobile.Framework.Events
{
    /// <summary>
    /// Payload is the new registration state.
    /// </summary>
    public class AuraRegistrationStatusChanged : PubSubEvent<bool>
    {
    }
    
}
