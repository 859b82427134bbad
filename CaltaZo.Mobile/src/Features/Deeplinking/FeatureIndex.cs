using System;
using System.Collections.Generic;
using System.Linq;
using CaltaZo.Mobile.Features.Feedback;
using Prism.Navigation;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Deeplinking
{
    /// <summary>
    /// Where each deep-link feature leads: the page (or home tab) for the user's roles and the
    /// navigation parameters it needs. Features with no entry, or none for the user's roles, have
    /// no screen. "DashboardView" stands for the home page itself.
    /// </summary>
    public static class FeatureIndex
    {
        private const Roles AnyUser = Roles.NonClient | Roles.SaClient | Roles.NamClient;
        private const Roles Clients = Roles.SaClient | Roles.NamClient;

        private const string DashboardView = "DashboardView";
        private const string AssistView = "AssistView";

        /// <summary>
        /// The home page's tabs (NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI).
        /// </summary>
        private static readonly string[] s_tabViews = { DashboardView, "SmartDriveView", "RequestDocumentsView", AssistView, "MenuView" };

        /// <summary>
        /// For each feature, the rules in order: the page for users holding any of the allowed
        /// roles and all of the required ones. The first rule that fits wins.
        /// </summary>
        private static readonly Dictionary<Feature, FeatureRoute[]> s_routes = new Dictionary<Feature, FeatureRoute[]>
        {
            { Feature.Dashboard, Route(DashboardView) },
            { Feature.BackToDashboard, Route(DashboardView) },
            { Feature.SmartDrive, Route("SmartDriveView") },
            // Panic assistance is not offered on Namibian policies.
            { Feature.PanicAssistance, Route("PanicAssistIntroView", Roles.NonClient | Roles.SaClient) },
            { Feature.AcceptPanicAssistanceInvitation, Route("PanicAssistIntroView", Roles.NonClient | Roles.SaClient) },
            { Feature.PanicAssistanceUpdateDetails, Route("PanicAssistEditDetailsView", AnyUser, Roles.PanicAssist) },
            { Feature.PanicAssistanceUpdateMedicalDetails, Route("PanicAssistEditDetailsView", AnyUser, Roles.PanicAssist) },
            { Feature.PanicAssistChat, Route("PanicAssistChatView", AnyUser, Roles.PanicAssist) },
            { Feature.PanicAssistantRenewal, Route("PanicAssistRenewalView", AnyUser, Roles.PanicAssist) },
            { Feature.FuneralSales, Route("FuneralWebView") },
            // The claims tracker is hidden from holders of Namibian policies.
            { Feature.ClaimsTracker, Route("EmbeddedClaimsTrackerView", Roles.SaClient) },
            { Feature.SubmitAClaim, Route("SelectClaimView", Clients) },
            { Feature.VehicleAccidentNative, Route("VehicleRiskSelectionView", Clients) },
            { Feature.PetVetVisitNative, Route("SelectClaimView", Clients) },
            { Feature.DigitalVehicleAssessment, Route("AssessmentTipsView", Clients) },
            { Feature.LifeQuote, Route("LifeQuoteView") },
            { Feature.Quotes, Route("SelectQuoteView") },
            { Feature.PetQuote, Route("EmbeddedPetQuoteView") },
            { Feature.ReferAndEarn, Route("ReferAFriendView") },
            { Feature.BankingDetails, Route("BankingDetailsView", Clients) },
            { Feature.ChangeDebitOrder, Route("SelectProductView", Clients) },
            { Feature.MissedPayments, Route("MissedPaymentsView", Clients) },
            // Clients change contact details in the portal, non-clients in the app.
            {
                Feature.ContactDetails, new[]
                {
                    new FeatureRoute("EmbeddedContactDetailsView", Clients),
                    new FeatureRoute("EditContactDetailsView", Roles.NonClient)
                }
            },
            { Feature.RequestADocument, Route("RequestDocumentsView", Clients) },
            { Feature.ChangeRiskStartDate, Route("MakeAChangeDashboardView", Clients) },
            { Feature.PetMicrochipUpdate, Route("MakeAChangeDashboardView", Clients) },
            { Feature.LifeCoverDetails, Route(DashboardView, Clients) },
            { Feature.MotorWarranty, Route(DashboardView, Clients) },
            { Feature.AddOOTHItem, Route("CategoryView", Clients) },
            { Feature.VehicleInspection, Route("VehicleInspectionLandingPageView") },
            { Feature.HelpAtOut, Route(AssistView) },
            { Feature.HomeAssistance, Route(AssistView) },
            { Feature.RoadsideAssistance, Route(AssistView) },
            { Feature.AccidentTow, Route(AssistView) },
            { Feature.UberForRescue, Route(AssistView) },
            { Feature.RequestAPointsman, Route(AssistView) },
            { Feature.HomeMaintenance, Route(AssistView, Clients) },
            { Feature.AppCsi, Route("FeedbackView") },
            { Feature.GeyserCsi, Route("FeedbackView", Clients) },
            { Feature.WindscreenCsi, Route("FeedbackView", Clients) },
            { Feature.GenericClaimCsi, Route("FeedbackView", Clients) },
            { Feature.LicenceDiscRenewalFeedback, Route("FeedbackView") },
            { Feature.EmbeddedWebView, Route("EmbeddedWebView") },
            { Feature.MessageCenter, Route("MessageCenterView") },
            { Feature.AppleHealthKitDeviceLinking, Route("DeviceLinkView") },
            { Feature.Settings, Route("SettingsView") },
        };

        /// <summary>
        /// True when the text names a feature (any case).
        /// </summary>
        public static bool IsAppLinkFeature(string feature)
        {
            return !string.IsNullOrEmpty(feature)
                   && Enum.GetNames(typeof(Feature)).Any(name => name.Equals(feature, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when the address is on a host the embedded web view serves (portal, help and
        /// service-provider pages).
        /// </summary>
        public static bool IsAppLinkFeature(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri
                   && AppSettings.SupportedSubDomains.AppSupportedSubDomains.Any(domain => domain.Host.Equals(uri.Host, StringComparison.OrdinalIgnoreCase));
        }

        public static bool IsFeatureITabView(Feature feature)
        {
            return s_routes.TryGetValue(feature, out var routes) && s_tabViews.Contains(routes[0].Uri);
        }

        /// <summary>
        /// The page for the feature, or null when the user's roles have no screen for it.
        /// </summary>
        public static string GetDeeplinkUriForFeature(Roles roles, Feature feature)
        {
            if (!s_routes.TryGetValue(feature, out var routes))
            {
                return null;
            }

            return routes.FirstOrDefault(route => (roles & route.AllowedRoles) != 0 && (roles & route.RequiredRoles) == route.RequiredRoles)?.Uri;
        }

        public static INavigationParameters GetNavigationParametersForFeature(Feature feature, INavigationService navigationService)
        {
            var parameters = new NavigationParameters();

            switch (feature)
            {
                case Feature.AppCsi:
                    parameters.Add("FeatureType", FeedbackFeatureType.AppRating);
                    break;
                case Feature.GeyserCsi:
                    parameters.Add("FeatureType", FeedbackFeatureType.GeyserClaim);
                    break;
                case Feature.WindscreenCsi:
                    parameters.Add("FeatureType", FeedbackFeatureType.WindscreenClaim);
                    break;
                case Feature.GenericClaimCsi:
                    parameters.Add("FeatureType", FeedbackFeatureType.GenericClaim);
                    break;
                case Feature.LicenceDiscRenewalFeedback:
                    parameters.Add("FeatureType", FeedbackFeatureType.LicenseDiscRenewal);
                    break;
                case Feature.HomeMaintenance:
                    parameters.Add("NavigateStraightToWhizzoh", true);
                    parameters.Add("AnalyticsSource", "deeplink");
                    break;
                case Feature.EmbeddedWebView:
                    // AppLinking stores the address of a link that opens in the web view.
                    parameters.Add("StartUrl", Preferences.Get(AppSettings.DeeplinkEmbeddedWebViewStartUrlKey, string.Empty));
                    parameters.Add("ShowCloseIcon", true);
                    break;
            }

            return parameters;
        }

        private static FeatureRoute[] Route(string uri, Roles allowedRoles = AnyUser, Roles requiredRoles = 0)
        {
            return new[] { new FeatureRoute(uri, allowedRoles, requiredRoles) };
        }

        private class FeatureRoute
        {
            public FeatureRoute(string uri, Roles allowedRoles, Roles requiredRoles = 0)
            {
                Uri = uri;
                AllowedRoles = allowedRoles;
                RequiredRoles = requiredRoles;
            }

            public string Uri { get; }
            public Roles AllowedRoles { get; }
            public Roles RequiredRoles { get; }
        }
    }
}
