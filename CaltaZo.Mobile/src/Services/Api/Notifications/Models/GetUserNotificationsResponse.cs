/*
 * Holds the notifications returned by the server, together with a free-form dictionary of
 * analytics data.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Notifications.Models
{
    public class GetUserNotificationsResponse
    {
        public List<UserNotification> UserNotifications { get; set; }
        
        public Dictionary<string, object> AnalyticsEventData { get; set; }
    }
}
