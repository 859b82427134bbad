/*
 * Declares a Prism pub/sub event that carries no payload.
 */
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Notifications.Events;

public class UpdateUserNotificationsEvent : PubSubEvent
{
    
}
