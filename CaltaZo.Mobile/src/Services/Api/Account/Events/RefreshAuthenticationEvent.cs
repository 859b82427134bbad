/*
 * Prism pub/sub event with no payload; publishing it only signals subscribers.
 */
using Prism.Events;
namespace CaltaZo.Mobile.Services.Api.Account.Events
{
    public class RefreshAuthenticationEvent : PubSubEvent
    {
    }
}
