/*
 * Sends analytics calls to App Center: user IDs and user properties go to AppCenter, events go to
 * its Analytics module with every property value turned into a string. Initialize creates the
 * property-name regex and the UTM interpreter and has to be called before any event or property
 * method, which would otherwise hit a null field. Campaign details stored by SetCampaignDetails
 * are merged into every event at send time through the private MergeDictionaries, after the
 * event's own fields and the caller's properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Analytics
{
    public class MobileCenterAnalyticsService : IAnalyticsService
    {
        private Regex _userPropertyNameRegex;
        private ICampaignInterpreter _campaignInterpreter;
        private CampaignDetails _campaignDetails;

        public void Initialize()
        {
            // Matches a first character that is not a letter, and any non-alphanumeric character;
            // SanitizeUserPropertyName deletes every match.
            _userPropertyNameRegex = new Regex(@"(^[^a-zA-Z])|([^a-zA-Z0-9])");
            _campaignInterpreter = new UtmCampaignInterpreter();
        }

        public void SetUserId(string userId)
        {
            AppCenter.SetUserId(userId);
        }

        public void SetUserKey(Guid userKey)
        {
            // Stored as a custom property named "UserKey" holding the GUID's default hyphenated
            // text.
            SetUserProperty("UserKey", userKey.ToString());
        }

        public void TrackScreen(string screenName, Type type)
        {
        }

        public void SetUserProperty(string propertyName, string propertyValue)
        {
            var properties = new CustomProperties();

            // A null value clears the property on App Center instead of setting it.
            if (propertyValue == null)
            {
                properties.Clear(SanitizeUserPropertyName(propertyName));
            }
            else
            {
                properties.Set(SanitizeUserPropertyName(propertyName), propertyValue);
            }

            AppCenter.SetCustomProperties(properties);
        }

        public void TrackContentViewEvent(string contentName, string contentType,
            IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Content View",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Name", contentName},
                    {"Type", contentType}
                }, properties));
        }

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            // The base dictionary is empty, so only the caller's properties and the campaign
            // fields are sent.
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, MergeDictionaries(new Dictionary<string, object>(), properties));
        }

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Invite",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Method", method}
                }, properties));
        }

        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Login",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Method", method},
                    {"Success", success.ToString()}
                }, properties));
        }

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null,
            IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Purchase",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Price", price.ToString(CultureInfo.InvariantCulture)},
                    {"Success", success.ToString()},
                    {"Name", itemName},
                    {"Type", itemType},
                    {"ID", itemId}
                }, properties));
        }
        
        public void SetCampaignDetails(CampaignDetails campaignDetails)
        {
            _campaignDetails = campaignDetails;
        }

        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Search",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Query", query}
                }, properties));
        }

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Signup",
                MergeDictionaries(new Dictionary<string, object>
                {
                    {"Method", method},
                    {"Success", success.ToString()}
                }, properties));
        }

        /// <summary>
        /// Merges the event's own fields with the caller's properties, then with the campaign
        /// fields, and turns every value into its ToString text; a null value, such as an absent
        /// itemId, stays null.
        /// </summary>
        private IDictionary<string, string> MergeDictionaries(IDictionary<string, object> dictionary,
            IDictionary<string, object> properties)
        {
            var dict = dictionary.MergeDictionaries(properties);
            var campaignDictionary = _campaignInterpreter.ToDictionary(_campaignDetails);
            return dict.MergeDictionaries(campaignDictionary).ToDictionary(x => x.Key, x => x.Value?.ToString());
        }

        private string SanitizeUserPropertyName(string name)
        {
            // Only one leading non-letter is dropped by the anchored part, so "1st-name" becomes
            // "stname" but "12ab" becomes "2ab", since the second digit is alphanumeric and not at
            // the start.
            return name == null ? null : _userPropertyNameRegex.Replace(name, string.Empty);
        }
    }
}
