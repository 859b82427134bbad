/*
 * Prism pub-sub event with no payload; subscribers learn only that a login completed.
 */
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Account.Events
{
    public class LoginCompleteEvent : PubSubEvent
    {
    }
}
