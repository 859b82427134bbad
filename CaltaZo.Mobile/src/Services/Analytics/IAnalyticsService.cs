/*
 * The analytics surface: user identity setters, a screen tracker, event trackers, campaign details
 * and Initialize. Every Track method except TrackScreen takes an optional properties dictionary
 * that defaults to null, so callers can leave out extra data.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Analytics
{
    public interface IAnalyticsService
    {
        void SetUserId(string userId);
        void SetUserProperty(string propertyName, string propertyValue);
        /// <summary>
        /// Takes a Guid, while SetUserId takes a string.
        /// </summary>
        void SetUserKey(Guid userKey);
        void TrackScreen(string screenName, Type type);
        void TrackEvent(string eventName, IDictionary<string, object> properties = null);
        void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null);
        void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null);
        void TrackContentViewEvent(string contentName, string contentType, IDictionary<string, object> properties = null);
        void TrackSearchEvent(string query, IDictionary<string, object> properties = null);
        void TrackInviteEvent(string method, IDictionary<string, object> properties = null);
        /// <summary>
        /// itemId is optional and comes before properties. To pass properties without an itemId,
        /// the caller must use a named argument.
        /// </summary>
        void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null, IDictionary<string, object> properties = null);
        void SetCampaignDetails(CampaignDetails campaignDetails);
        void Initialize();
    }
}
