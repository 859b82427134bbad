/*
 * Forwards the app's analytics calls to Firebase Analytics on Android. Each event's parameters go
 * through CreateBundle, which merges the method's fixed parameters with caller properties,
 * sanitizes every key and stores non-null values as invariant-culture strings. Event names from
 * TrackEvent and user property names are sanitized too, while Firebase's predefined event names
 * pass unchanged. The Firebase instance is created lazily on first use, and SetUserId also logs an
 * "install_source" event naming the installing store.
 */
using Android.OS;
using Firebase.Analytics;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using AppInfo = Xamarin.Essentials.AppInfo;

namespace CaltaZo.Mobile.Droid.Services.Analytics
{
    public class FirebaseAnalyticsServiceAndroid : IFirebaseAnalyticsService
    {
        private static readonly Regex _invalidCharsRegex = new Regex("[^A-z0-9_]");

        /// <summary>
        /// Created on the first access of Analytics, so CrossCurrentActivity must already hold an
        /// application context by then; Lazy's default mode makes creation thread-safe.
        /// </summary>
        private static readonly Lazy<FirebaseAnalytics> _lazyAnalytics = new Lazy<FirebaseAnalytics>(() =>
            FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext));

        private CampaignDetails _campaignDetails;

        private static FirebaseAnalytics Analytics => _lazyAnalytics.Value;

        public void Initialize()
        {
            InitializeTorrelioAnalytics();
        }

        private void InitializeTorrelioAnalytics()
        {
            var torrelioService = new TORRELIO.TorrelioService();
            torrelioService.IsTorrelioAvailable();
        }

        /// <summary>
        /// Each call also runs SetInstallSource, so every SetUserId logs another install_source
        /// event when a source is known.
        /// </summary>
        public void SetUserId(string userId)
        {
            Analytics.SetUserId(userId);
            SetInstallSource();
        }

        private void SetInstallSource()
        {
            if (Android.App.Application.Context.PackageManager == null)
                return;

            // API 30 (R) and later read the installer from InstallSourceInfo; earlier levels use
            // GetInstallerPackageName. A blank or null result skips the event.
            var source = Build.VERSION.SdkInt >= BuildVersionCodes.R ? 
                                                    Android.App.Application.Context.PackageManager.GetInstallSourceInfo(AppInfo.PackageName).InstallingPackageName :
                                                    Android.App.Application.Context.PackageManager.GetInstallerPackageName(AppInfo.PackageName);

            if (!string.IsNullOrWhiteSpace(source))
            {
                var eventName = "install_source";
                var properties = new Dictionary<string, object>
                {
                    { "store", source }
                };
                TrackEvent(eventName, properties);
            }
        }

        public void SetUserKey(Guid userKey)
        {
            SetUserProperty("UserKey", userKey.ToString());
        }

        public void TrackScreen(string screenName, Type type)
        {
            // The type's short name, without its namespace, is sent as the screen class.
            Analytics.SetCurrentScreen(CrossCurrentActivity.Current.Activity, screenName, type.Name);
        }

        public void SetUserProperty(string propertyName, string propertyValue)
        {
            // Only the name is sanitized, for example "UserKey" becomes "userkey"; the value
            // passes unchanged.
            Analytics.SetUserProperty(SanitizeName(propertyName), propertyValue);
        }

        public void TrackContentViewEvent(string contentName, string contentType, IDictionary<string, object> properties = null)
        {
            const string eventName = FirebaseAnalytics.Event.SelectContent;

            Analytics.LogEvent(eventName, CreateBundle(
                new Dictionary<string, object>
                {
                    {FirebaseAnalytics.Param.ItemName, contentName},
                    {FirebaseAnalytics.Param.ContentType, contentType},
                },
                properties));
        }

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            Analytics.LogEvent(SanitizeName(eventName), CreateBundle(properties, null));
        }

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null)
        {
            const string eventName = "generate_lead";

            Analytics.LogEvent(eventName, CreateBundle(
                new Dictionary<string, object>
                {
                    {FirebaseAnalytics.Param.Method, method},
                }, properties));
        }

        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            // A failed login uses the custom "login_failure" event; in both cases the method goes
            // under the "sign_up" key.
            var eventName = success ? FirebaseAnalytics.Event.Login : "login_failure";

            Analytics.LogEvent(eventName, CreateBundle(
                new Dictionary<string, object>(2)
                {
                    { "sign_up", method },
                }, properties));
        }

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null, IDictionary<string, object> properties = null)
        {
            // Every value ends up as a string: a price of 9.99m is sent as "9.99" and success as
            // "True", and a null itemId is left out.
            Analytics.LogEvent(FirebaseAnalytics.Event.Purchase, CreateBundle(
                new Dictionary<string, object>
                {
                    {FirebaseAnalytics.Param.Value, price},
                    {FirebaseAnalytics.Param.ItemName, itemName},
                    {FirebaseAnalytics.Param.ItemCategory, itemType},
                    {FirebaseAnalytics.Param.ItemId, itemId},
                    {"success", success}
                }, properties));
        }

        public void SetCampaignDetails(CampaignDetails campaignDetails)
        {
            _campaignDetails = campaignDetails;

            // Logs the details right away as a "campaign_details" event.
            Analytics.LogEvent("campaign_details", CreateBundle(ToCampaignDetailsDictionary(_campaignDetails), null));
        }

        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null)
        {
            const string eventName = FirebaseAnalytics.Event.Search;

            Analytics.LogEvent(eventName, CreateBundle(
            new Dictionary<string, object>
            {
                    {FirebaseAnalytics.Param.SearchTerm, query}
            }, properties));
        }

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            var eventName = success ? FirebaseAnalytics.Event.SignUp : "sign_up_failure";

            Analytics.LogEvent(eventName, CreateBundle(
                new Dictionary<string, object>(2)
                {
                    {"sign_up", method},
                }, properties));
        }

        /// <summary>
        /// Merges the fixed parameters with the caller properties through MergeDictionaries
        /// (passing false) and sizes the bundle to the merged count. It then writes each entry
        /// through PutObject under its sanitized key.
        /// </summary>
        private Bundle CreateBundle(IDictionary<string, object> dictionary, IDictionary<string, object> properties)
        {
            var mergedDictionary = dictionary.MergeDictionaries(properties, false);

            var bundle = new Bundle(mergedDictionary.Count);

            foreach (var entry in mergedDictionary)
            {
                // Sanitizing can turn two keys into one name: "Item-Id" and "item_id" both become
                // "item_id", and the later PutString overwrites the earlier value.
                bundle.PutObject(SanitizeName(entry.Key), entry.Value);
            }

            return bundle;
        }

        private static Dictionary<string, object> ToCampaignDetailsDictionary(CampaignDetails campaignDetails)
        {
            if (campaignDetails == null)
                return null;

            var dictionary = new Dictionary<string, object>
            {
                ["source"] = campaignDetails.Source,
                ["medium"] = campaignDetails.Medium,
                ["campaign"] = campaignDetails.Campaign,
            };

            // Term is optional; source, medium and campaign are always added, and PutObject later
            // drops any that are null.
            if (campaignDetails.Term != null)
                dictionary["term"] = campaignDetails.Term;

            return dictionary;
        }

        /// <summary>
        /// Replaces each character outside the regex class with '_' and lowercases the result, for
        /// example "Order Placed!" becomes "order_placed_".
        /// </summary>
        private static string SanitizeName(string name)
        {
            return _invalidCharsRegex.Replace(name, "_").ToLowerInvariant();
        }
    }

    internal static class BundleExtensions
    {
        /// <summary>
        /// Skips null values so missing optional parameters stay out of the bundle; the invariant
        /// culture writes decimals with '.' whatever the device locale.
        /// </summary>
        internal static void PutObject(this Bundle bundle, string key, object obj)
        {
            if (obj != null)
                bundle.PutString(key, Convert.ToString(obj, CultureInfo.InvariantCulture));
        }
    }
}
