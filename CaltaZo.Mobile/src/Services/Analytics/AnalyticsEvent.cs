/*
 * Holds one analytics record: the event kind, the user who raised it, the screen it came from,
 * free-form properties and a timestamp.
 */
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Analytics
{
    public sealed class AnalyticsEvent
    {
        public EventType EventType { get; set; }
        public string UserId { get; set; }
        public IDictionary<string, string> UserProperties { get; set; }
        public Guid UserKey { get; set; }
        public string ScreenName { get; set; }
        public string ScreenClass { get; set; }
        public string EventName { get; set; }
        public string InfoLog { get; set; }
        /// <summary>
        /// Values are objects here, unlike UserProperties, whose values are strings.
        /// </summary>
        public IDictionary<string, object> EventProperties { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
