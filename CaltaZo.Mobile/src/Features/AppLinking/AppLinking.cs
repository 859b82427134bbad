/*
 * Turns an incoming short link into either app deep-link state or a URL to open. The first path
 * segment is checked against FeatureIndex: if it is an app feature, the feature and query are
 * saved to local settings and null is returned. Otherwise the forwarding service resolves the
 * short code to a redirect, or the website URL is used instead, and that target is checked again
 * in the same way. Initialize must run before any call, because every path reads the static fields
 * it sets.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Services.RestAPI.AppLinking;
using CaltaZo.Mobile.Services.Settings;
using Serilog;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.AppLinking
{
    public static class AppLinking
    {
        /// <summary>
        /// Set only by Initialize; shared by every static method here.
        /// </summary>
        static IForwardUrl _forwardUrl;
        static ILocalAppSettings _localAppSettings;
        public static void Initialize(IForwardUrl forwardUrl, ILocalAppSettings localAppSettings)
        {
            _forwardUrl = forwardUrl;
            _localAppSettings = localAppSettings;
        }

        /// <summary>
        /// Resolves a short link to its forwarding location.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>Uri</returns>
        public static async Task<Uri> ProcessForwardAppLink(Uri uri)
        {
            var feature = uri.Segments[1].Replace("/", "");

            if(FeatureIndex.IsAppLinkFeature(feature))
            {
                ProcessAppLinkFeature(feature, uri);
                return null;
            }

            HttpResponseMessage caltazo301RedirectHttpResponseMessage =
                await _forwardUrl.GetForwardingUrl(feature);

            var redirectUrl = caltazo301RedirectHttpResponseMessage.Headers.Location;
            
            // Only 200, 301 and 302 are accepted. Any other status replaces the redirect with the
            // website base URL plus the short code.
            if (caltazo301RedirectHttpResponseMessage is null
                ||
                (caltazo301RedirectHttpResponseMessage.StatusCode != System.Net.HttpStatusCode.OK
                &&
                caltazo301RedirectHttpResponseMessage.StatusCode != System.Net.HttpStatusCode.MovedPermanently
                &&
                caltazo301RedirectHttpResponseMessage.StatusCode != System.Net.HttpStatusCode.Found))
            {
                Log.Error("Forward location not found for short url {GoOUTBaseUrl}{Feature}", AppSettings.GoOUTBaseUrl, feature);

                redirectUrl = new Uri($"{AppSettings.BaseCaltazoWebsiteUri}{feature}");
            }

            // A redirect whose first path segment is a feature is handled like a direct app link.
            if (redirectUrl.Segments.Length > 1)
            {
                feature = redirectUrl.Segments[1].Replace("/", "");

                if(FeatureIndex.IsAppLinkFeature(feature))
                {
                    ProcessAppLinkFeature(feature, redirectUrl);
                    return null;
                }
            }
            
            // For a redirect URL that FeatureIndex accepts as a whole, the full URL is saved as
            // the embedded web view start address and that feature is recorded.
            if(FeatureIndex.IsAppLinkFeature(redirectUrl))
            {
                Preferences.Set(AppSettings.DeeplinkEmbeddedWebViewStartUrlKey, redirectUrl.AbsoluteUri);
                _localAppSettings.PushNotificationDeepLinkFeature = Feature.EmbeddedWebView.ToString();
                _localAppSettings.DeepLinkTimeReceived = DateTime.Now.ToString(CultureInfo.CurrentCulture);
                _localAppSettings.PushNotificationDeepLinkSource = "link";
                return null;
            }

            // Null means the link was stored for in-app handling; a non-null result is the
            // resolved target.
            return redirectUrl;
        }

        /// <summary>
        /// Splits a link into its host and query string.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>Host and Query Tuple</returns>
        public static (string host, string query) SplitQueryString(string uri)
        {
            var u = new Uri(uri);
            return (u.Host, u.Query.TrimStart('?'));
        }

        static void ProcessAppLinkFeature(string feature, Uri uri)
        {
            _localAppSettings.PushNotificationDeepLinkFeature = feature;
            _localAppSettings.DeepLinkTimeReceived = DateTime.Now.ToString(CultureInfo.CurrentCulture);
            _localAppSettings.PushNotificationDeepLinkSource = "link";
            var parameters = uri.Query.TrimStart('?');
            // An empty query leaves any previously stored parameters untouched.
            if(string.IsNullOrEmpty(parameters) == false)
            {
                _localAppSettings.PushNotificationDeepLinkParameters = parameters;
            }
        }
    }
}
