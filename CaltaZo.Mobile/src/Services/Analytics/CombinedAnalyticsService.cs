/*
 * Fans each analytics call out to every service in the injected sequence, in order, so the app
 * talks to one object while several back ends receive the call. A failure in one service is logged
 * through Serilog and the remaining services still get the call. Only TrackEvent changes its
 * input, adding the navigation source and normalising the event name; the other calls pass their
 * arguments through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Serilog;

namespace CaltaZo.Mobile.Services.Analytics
{
    public class CombinedAnalyticsService : IAnalyticsService
    {
        private readonly IEnumerable<IAnalyticsService> _services;
        /// <summary>
        /// Matches any character that is not an ASCII letter, digit or underscore.
        /// </summary>
        private static readonly Regex s_InvalidCharsRegex = new Regex(@"[^A-Za-z0-9_]");

        /// <summary>
        /// Read by TrackEvent and by the sessionStorage extension; an empty or whitespace value is
        /// not added to events.
        /// </summary>
        public string NavigationSource { get; set; }
        public string NavigationRoute { get; set; }

        /// <summary>
        /// A null sequence is rejected here, so later calls can enumerate without checking.
        /// </summary>
        public CombinedAnalyticsService(IEnumerable<IAnalyticsService> services)
        {
            _services = services ?? throw new ArgumentNullException(nameof(services));
        }

        public void Initialize()
        {
            ProcessAnalyticsEvents(a => a.Initialize());
            
        }

        public void SetUserKey(Guid userKey)
        {
            ProcessAnalyticsEvents(a => a.SetUserKey(userKey));
            
        }

        public void SetUserId(string userId)
        {
            ProcessAnalyticsEvents(a => a.SetUserId(userId));
        }

        public void SetUserProperty(string propertyName, string propertyValue)
        {
            ProcessAnalyticsEvents(a => a.SetUserProperty(propertyName, propertyValue));           
        }

        public void TrackContentViewEvent(string contentName, string contentType = null,
            IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackContentViewEvent(contentName, contentType, properties));
        }

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            // A caller's dictionary, when given, is modified in place, and the same instance is
            // handed to every service.
            if (properties == null)
                properties = new Dictionary<string, object>();
            
            if (!string.IsNullOrWhiteSpace(NavigationSource))
                properties[AppSettings.AppStartupType] = NavigationSource;

            // The name is sanitised inside the delegate, so each service receives the same cleaned
            // name, e.g. "Button Tap-Home" becomes "button_tap_home".
            ProcessAnalyticsEvents(a => a.TrackEvent(SanitizeName(eventName), properties));
        }

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackInviteEvent(method, properties));
        }

        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackLoginEvent(method, success, properties));
        }

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null,
            IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackPurchase(price, success, itemName, itemType, itemId, properties));
        }

        public void SetCampaignDetails(CampaignDetails campaignDetails)
        {
            ProcessAnalyticsEvents(a => a.SetCampaignDetails(campaignDetails));           
        }

        public void TrackScreen(string screenName, Type type)
        {
            ProcessAnalyticsEvents(a => a.TrackScreen(screenName, type));
        }

        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackSearchEvent(query, properties));
        }

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            ProcessAnalyticsEvents(a => a.TrackSignUpEvent(method, success, properties));
        }
        
        public IEnumerable<IAnalyticsService> GetServices()
        {
            return _services;
        }

        /// <summary>
        /// Exceptions are caught per service and logged, never rethrown, so the caller cannot tell
        /// that a back end failed.
        /// </summary>
        private void ProcessAnalyticsEvents(Action<IAnalyticsService> serviceMethod)
        {
            if (serviceMethod == null)
            {
                throw new ArgumentNullException(nameof(serviceMethod));
            }

            foreach (var service in _services)
            {
                try
                {
                    serviceMethod(service);
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Unable to process analytics event for {Service}.{Method}",
                        service.GetType().Name,
                        serviceMethod.GetType().Name);
                }
            }
        }

        /// <summary>
        /// Null or empty names are returned as they are, since there is nothing to replace.
        /// </summary>
        private static string SanitizeName(string name)
        {
            return string.IsNullOrEmpty(name) ? name : s_InvalidCharsRegex.Replace(name, "_").ToLowerInvariant();
        }
    }
}
