/*
 * A Prism pub-sub event that carries a Xamarin.Forms View as its payload.
 */
using Prism.Events;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.Events
{
    public class ScrollEvent : PubSubEvent<View>
    {
    }
}
