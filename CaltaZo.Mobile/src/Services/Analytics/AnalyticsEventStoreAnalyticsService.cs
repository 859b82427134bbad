/*
 * Records analytics calls as AnalyticsEvent entries in an in-memory list instead of sending them
 * anywhere, so they can be read back or cleared later. Initialize creates the list and the UTM
 * campaign interpreter and has to run first; until then every recording method throws a
 * NullReferenceException on the null list. Each public call builds one event stamped with local
 * DateTime.Now and passes it through AddAnalyticsEvent. The campaign details set through
 * SetCampaignDetails are shared by all later event calls, which merge them into EventProperties at
 * the moment the event is created.
 */
using CaltaZo.Mobile.Helpers;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Analytics
{
    public class AnalyticsEventStoreAnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Kept in call order and grows until DeleteAnalyticsLog clears it.
        /// </summary>
        private List<AnalyticsEvent> _analyticsEvents;
        private ICampaignInterpreter _campaignInterpreter;
        /// <summary>
        /// Null until SetCampaignDetails is called; while null, the interpreter returns an empty
        /// dictionary, so events carry only the caller's properties.
        /// </summary>
        private CampaignDetails _campaignDetails;

        public void Initialize()
        {
            _analyticsEvents = new List<AnalyticsEvent>();
            _campaignInterpreter = new UtmCampaignInterpreter();
        }

        private void AddAnalyticsEvent(AnalyticsEvent analyticsEvent)
        {
            _analyticsEvents.Add(analyticsEvent);
        }

        /// <summary>
        /// Gives the text appended to InfoLog; null gives an empty string, so a login with no
        /// properties logs as "Email : True : ".
        /// </summary>
        private string SerializeProperties(IDictionary<string, object> properties)
        {
            if(properties == null)
            {
                return string.Empty;
            }

            return JsonConvert.SerializeObject(properties);
        }

        public void SetUserId(string userId)
        {
            AddAnalyticsEvent(new AnalyticsEvent 
            { 
                EventType = EventType.SetUserId,
                UserId = userId,
                InfoLog = "AnalyticsUserId set to: " + userId,
                TimeStamp = DateTime.Now
            });
        }

        public void SetUserProperty(string propertyName, string propertyValue)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.SetUserProperty,
                UserProperties = new Dictionary<string, string> { { propertyName, propertyValue } },
                InfoLog = "Analytics User property " + propertyName + " set to: " + propertyValue,
                TimeStamp = DateTime.Now
            });
        }

        public void SetUserKey(Guid userKey)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.SetUserKey,
                UserKey = userKey,
                InfoLog = "AnalyticsUserKey set to: " + userKey.ToString(),
                TimeStamp = DateTime.Now
            });
        }

        public void TrackScreen(string screenName, Type type)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackScreen,
                ScreenName = screenName,
                ScreenClass = type.Name,
                InfoLog = screenName + " Displayed with class: " + type.Name,
                TimeStamp = DateTime.Now
            });
        }

        /// <summary>
        /// Unlike the other track methods this one sets no InfoLog, so only EventName and
        /// EventProperties describe the event.
        /// </summary>
        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            // Campaign fields are read at record time, so reassigning campaign details later does
            // not change events already stored.
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackEvent,
                EventName = eventName,
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                TimeStamp = DateTime.Now
            });
        }

        /// <summary>
        /// EventName is fixed to "Login"; method and success reach only InfoLog, not
        /// EventProperties.
        /// </summary>
        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackLoginEvent,
                EventName = "Login",
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                InfoLog = method + " : " + success.ToString() +" : "+ SerializeProperties(properties),
                TimeStamp = DateTime.Now
            });
        }

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackSignUpEvent,
                EventName = "Sign up",
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                InfoLog = method + " : " + success.ToString() + " : " + SerializeProperties(properties),
                TimeStamp = DateTime.Now
            });
        }

        /// <summary>
        /// No EventName is set here; content name and type appear only in InfoLog.
        /// </summary>
        public void TrackContentViewEvent(string contentName, string contentType, IDictionary<string, object> properties = null)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackContentViewEvent,
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                InfoLog = contentName + " : " + contentType + " : " + SerializeProperties(properties),
                TimeStamp = DateTime.Now
            });
        }

        /// <summary>
        /// As with content views, the query goes only into InfoLog and no EventName is set.
        /// </summary>
        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackSearchEvent,
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                InfoLog = query + " : " + SerializeProperties(properties),
                TimeStamp = DateTime.Now
            });
        }

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null)
        {
            AddAnalyticsEvent(new AnalyticsEvent
            {
                EventType = EventType.TrackInviteEvent,
                EventProperties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails)),
                InfoLog = method + " : " + SerializeProperties(properties),
                TimeStamp = DateTime.Now
            });
        }

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null,
            IDictionary<string, object> properties = null)
        {
        }

        /// <summary>
        /// Stores the reference, not a copy; passing null removes campaign properties from later
        /// events.
        /// </summary>
        public void SetCampaignDetails(CampaignDetails campaignDetails)
        {
            _campaignDetails = campaignDetails;
        }

        /// <summary>
        /// Returns the live list itself, so a caller holding it sees events added later and sees it
        /// emptied by DeleteAnalyticsLog.
        /// </summary>
        public List<AnalyticsEvent> GetAllAnalyticsEvents()
        {
            return _analyticsEvents;
        }

        public void DeleteAnalyticsLog()
        {
            _analyticsEvents.Clear();
        }
    }
}
