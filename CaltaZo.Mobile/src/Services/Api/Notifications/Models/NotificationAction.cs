/*
 * Describes a button on a notification: its text, target feature, analytics event name and data,
 * navigation parameters, and an optional async delegate.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Notifications.Models
{
    public sealed class NotificationAction
    {
        public string ButtonText { get; set; }

        public string Feature { get; set; }

        public string AnalyticsEventName { get; set; }

        public Dictionary<string, object> AnalyticsEventData { get; set; }

        /// <summary>
        /// NotificationService reads a "MissedPayments" entry from this dictionary as a JSON array.
        /// </summary>
        public Dictionary<string, object> NavigationParameters { get; set; }
        
        public Func<Task> DynamicAction { get; set; }
    }
}
