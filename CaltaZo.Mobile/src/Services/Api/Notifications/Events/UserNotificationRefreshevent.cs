/*
 * Declares a Prism event that carries a list of user notifications. NotificationService publishes
 * it after each refresh.
 */
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using Prism.Events;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Notifications.Events;

public class UserNotificationRefreshEvent : PubSubEvent<List<UserNotification>>
{
    
}
