using Prism.Events;

namespace CaltaZo.Mobile.Framework.Events
{
    /// <summary>
    /// Published with no payload to ask for the policies list.
    /// </summary>
    public class ShowPoliciesView : PubSubEvent
    {
    }

    

}
