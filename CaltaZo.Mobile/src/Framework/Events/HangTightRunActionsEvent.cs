using Prism.Events;

namespace CaltaZo.Mobile.Framework.Events
{
    /// <summary>
    /// Published with no payload to run the pending actions.
    /// </summary>
    public class HangTightRunActionsEvent : PubSubEvent
    {
    }

    
}
