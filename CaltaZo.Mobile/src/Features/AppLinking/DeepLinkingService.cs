/*
 * Follows a deep link to a page of the app, and records the link in analytics. The parameterless
 * NavigateToDeeplink reads a link saved in local settings (feature, query parameters, source and
 * time received), clears it, and passes it on only if it is at most five minutes old. The overload
 * with arguments sets the analytics navigation source and tracks campaign details from the query
 * string. It then resolves the feature name to a Feature value and a URI for the user's roles, and
 * navigates to the root page, a tab or a page. Both analytics and navigation parameters come from
 * ParseQueryString.
 */
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Prism.Navigation.TabbedPages;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Features.AppLinking
{
    public class DeepLinkingService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;
        private readonly INavigationService _navigationService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly ICampaignInterpreter _campaignInterpreter;

        public DeepLinkingService(IAnalyticsService analyticsService,
            UserService userService,
            PolicyService policyService,
            INavigationService navigationService,
            ILocalAppSettings localAppSettings,
            ICampaignInterpreter campaignInterpreter)
        {
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;
            _navigationService = navigationService;
            _localAppSettings = localAppSettings;
            _campaignInterpreter = campaignInterpreter;
        }

        /// <summary>
        /// Builds campaign details from the query pairs plus a "feature" entry, sets them on the
        /// analytics service, then fires "app_deeplink_startup".
        /// </summary>
        private void TrackDeeplinkAnalytics(string feature, string navigationKeyParameters)
        {
            var campaignParameters = ParseQueryString(navigationKeyParameters).ToDictionary(x => x.Key, x => x.Value);
            campaignParameters.Add("feature", feature);  
            var campaignDetails = _campaignInterpreter.FromDictionary(campaignParameters);
            _analyticsService.SetCampaignDetails(campaignDetails);
            _analyticsService.TrackEvent("app_deeplink_startup", null);
        }

        /// <summary>
        /// Splits on '&amp;' and yields one pair per piece that contains a key followed by '='. For
        /// example, "utm_source=push&amp;id=42&amp;flag" yields (utm_source, push) and (id, 42),
        /// and skips "flag". Values are taken as written, with no URL decoding, and "a=b=c" gives
        /// key "a" with value "b=c". A null or empty string yields nothing.
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, string>> ParseQueryString(string queryString)
        {
            if (!string.IsNullOrEmpty(queryString))
            {
                var kvPairs = queryString.Split('&');
                foreach (var pair in kvPairs)
                {
                    var regex = new Regex(@"([A-Za-z0-9_\(\)]+)=(.*)");
                    if (regex.IsMatch(pair))
                    {
                        var match = regex.Match(pair);
                        yield return new KeyValuePair<string, string>(match.Groups[1].Value, match.Groups[2].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the link saved in local settings, then leaves the saved values empty.
        /// </summary>
        public virtual async Task NavigateToDeeplink()
        {
            var feature = _localAppSettings.PushNotificationDeepLinkFeature;
            var navigationKeyParameters = _localAppSettings.PushNotificationDeepLinkParameters;
            var navigationSource = _localAppSettings.PushNotificationDeepLinkSource;
            // An unparseable or empty time leaves validDate false, so the link is dropped.
            var validDate = DateTime.TryParse(_localAppSettings.DeepLinkTimeReceived, out var timeCreated);

            // The stored link is cleared before it is followed, whether or not it is used, so
            // neither a later startup nor the home page a Dashboard link rebuilds replays it.
            _localAppSettings.PushNotificationDeepLinkFeature = string.Empty;
            _localAppSettings.PushNotificationDeepLinkParameters = string.Empty;
            _localAppSettings.PushNotificationDeepLinkSource = string.Empty;
            _localAppSettings.DeepLinkTimeReceived = string.Empty;

            // A link received at 10:00 is followed up to 10:05 by local clock, and dropped after
            // that.
            if (!string.IsNullOrEmpty(feature) && validDate && timeCreated.AddMinutes(5) >= DateTime.Now)
            {
                // With no parameters the overload below skips tracking, so tracking happens here
                // instead, and each followed link is tracked exactly once.
                if (string.IsNullOrEmpty(navigationKeyParameters))
                {
                    TrackDeeplinkAnalytics(feature, navigationKeyParameters);
                }
                await NavigateToDeeplink(feature, navigationSource, navigationKeyParameters);
            }
        }

        /// <summary>
        /// Also callable directly with a feature name, a source and an optional query string.
        /// </summary>
        public virtual async Task NavigateToDeeplink(string feature, string navigationSource, string parameters = null)
        {
            ((CombinedAnalyticsService)_analyticsService).NavigationSource = navigationSource;

            if (!string.IsNullOrEmpty(parameters))
            {
                TrackDeeplinkAnalytics(feature, parameters);
            }

            // Matching is case-insensitive. A name that isn't a Feature member ends here, after
            // analytics has already been recorded.
            if (!Enum.TryParse(feature, true, out Feature featureEnum))
            {
                return;
            }

            var userRole = _userService.GetUserRoles(_policyService.ContainsNamibianPolicy);
            // A null URI for this role and feature means nothing is navigated and no success event
            // is sent.
            var deepLinkUri = Deeplinking.FeatureIndex.GetDeeplinkUriForFeature(userRole, featureEnum);

            if (deepLinkUri != null)
            {
                // Query pairs are added on top of the feature's default navigation parameters.
                var parameter = Deeplinking.FeatureIndex.GetNavigationParametersForFeature(featureEnum, _navigationService);
                foreach (var pair in ParseQueryString(parameters))
                {
                    parameter.Add(pair.Key, pair.Value);
                }

                // "DashboardView" navigates to the root page URI, and the parameters built above
                // are not passed.
                var result = deepLinkUri == "DashboardView"
                    ? await _navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI)
                    : await NavigateToFeature(featureEnum, deepLinkUri, parameter, navigationSource);

                if (result.Success)
                {
                    _analyticsService.TrackEvent("deeplink_successful", new Dictionary<string, object> { { "deepLinkUri", deepLinkUri } });
                }
                else
                {
                    Log.Error(result.Exception, "Error navigating to feature Uri : {DeepLinkUri}", deepLinkUri);
                }
            }
        }

        private async Task<INavigationResult> NavigateToFeature(Feature feature, string uri, INavigationParameters parameters, string navigationSource)
        {
            // Features that aren't tab views are navigated to by URI with the parameters.
            if (!FeatureIndex.IsFeatureITabView(feature))
            {
                return await _navigationService.NavigateAsync(uri, parameters);
            }

            // Links from "MessageCentre" first go back to the root page, and then the tab is
            // selected.
            if (navigationSource == "MessageCentre")
            {
                await _navigationService.GoBackToRootAsync();
            }

            return await _navigationService.SelectTabAsync(uri, parameters);
        }
    }
}
