/*
 * Holds the app's fixed settings as static members and chooses the values that depend on the
 * environment once, from RuntimeEnvironmentHelper.CurrentRuntimeEnvironment. Property initializers
 * supply defaults first. The static constructor's switch then overwrites some of them for each
 * environment and derives the API, static-content and website base Uris from the strings it chose.
 * Nested classes build their URLs from those private bases when they are first used; reading any
 * AppSettings member runs its static constructor first, so the bases are already set.
 * SupportedSubDomains and AzureAppConfiguration each run their own environment switch in their own
 * static constructor.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile
{
    public static class AppSettings
    {
        #region Constants

        /// <summary>
        /// Chooses its connection string in its own static constructor, which runs the first time
        /// this nested class is used. It does not depend on AppSettings' constructor. Release gets
        /// one value and every other environment gets the other.
        /// </summary>
        internal static class AzureAppConfiguration
        {
            public static string AzureAppConfigurationConnectionString { get; }

            static AzureAppConfiguration()
            {
                if (RuntimeEnvironmentHelper.CurrentRuntimeEnvironment == RuntimeEnvironment.Release)
                {
                    AzureAppConfigurationConnectionString = "Endpoint=https://appconfig-prod.example;Id=YOUR_APPCONFIG_ID;Secret=YOUR_APPCONFIG_SECRET";
                    // Returning here stops the assignment below from replacing the Release value;
                    // a get-only auto property can be assigned more than once inside the static
                    // constructor.
                    return;
                }
                AzureAppConfigurationConnectionString = "Endpoint=https://appconfig-dev.example;Id=YOUR_APPCONFIG_DEV_ID;Secret=YOUR_APPCONFIG_DEV_SECRET";
            }
        }

        public static readonly string SqLiteConnectionName = "CaltaZoMobile";
        public static string FcmSenderId { get; } = "YOUR_FCM_SENDER_ID";
        /// <summary>
        /// Has no initializer: every branch of the static constructor assigns it.
        /// SupportedSubDomains also reads it to build its first list.
        /// </summary>
        public static string PortalBaseUrl { get; }

        /// <summary>
        /// The iOS and Android keys are replaced in the Release branch of the static constructor;
        /// the Torrelio key and endpoint keep this value in all environments.
        /// </summary>
        public static string BrazeIosApiKey { get; } = "YOUR_BRAZE_IOS_API_KEY";
        public static string BrazeAndroidApiKey { get; } = "YOUR_BRAZE_ANDROID_API_KEY";
        public static string BrazeTorrelioApiKey { get; } = "YOUR_BRAZE_TORRELIO_API_KEY";
        public static string BrazeCustomEndpoint { get; } = "sdk.fra-01.braze.eu";

        /// <summary>
        /// Only the Release and default branches replace this. Training, Testing and DevTesting
        /// keep the initializer value.
        /// </summary>
        public static string PanicAssistanceBaseUri { get; } = "https://staging-panic.aura-app.io";

        /// <summary>
        /// These three values are replaced only in the Release branch; every other environment
        /// keeps the initializers.
        /// </summary>
        public static string AppleHealthKitApiKey { get; } = "YOUR_HEALTHKIT_API_KEY";
        public static string AppleHealthKitApiSecret { get; } = "YOUR_HEALTHKIT_API_SECRET";
        public static string AppleHealthKitURL { get; } = "hcactivity-sit.healthcloudsa.com";

        /// <summary>
        /// These three have no initializer, and every switch branch assigns all of them.
        /// </summary>
        public static string LifeQuoteURL { get; }
        public static string FuneralUrl { get; }
        public static string PetUrl { get; }

        public static string PetTermsAndConditionsUrl { get; } = "https://www.insurer.example/globalassets/documents/insurer-sa/personal/refer_a_friend.pdf";

        //Push Notification deeplink constants
        public static string PushNotificationDeepLinkFeatureKey { get; } = "push_notification_deeplink_feature";
        public static string PushNotificationDeepLinkParametersKey { get; } = "push_notification_deeplink_parameters";
        public static string PushNotificationDeepLinkSourceKey { get; } = "push_notification_deeplink_source";
        /// <summary>
        /// Assigned at the start of the static constructor, outside the switch, so it is the same
        /// in every environment.
        /// </summary>
        public static string PushNotificationDeepLinkUriProtocol { get; }
        public static string DeeplinkTimeReceivedKey {get; } = "deeplink_time_received";
        public static string DeeplinkEmbeddedWebViewStartUrlKey { get; } = "DeeplinkEmbeddedWebViewStartUrlKey";
        public static string IsSmartDriveRegisteredKey { get; }  = "IsSmartDriveRegistered";


        /// <summary>
        /// PetSuccessRedirect gets the same value in every branch; FuneralSuccessRedirect differs
        /// per environment.
        /// </summary>
        public static string FuneralSuccessRedirect { get; }
        public static string PetSuccessRedirect { get; }
        /// <summary>
        /// Release and Training assign the same value as this initializer; Testing, DevTesting and
        /// default replace it.
        /// </summary>
        public static string GoOUTBaseUrl { get; } = "https://go.shortlinks.example";
        /// <summary>
        /// Every branch assigns this. The constructor then turns it into
        /// PanicAssistanceTermsConditionsBaseUri, so changing it also moves the panic terms and
        /// share URLs.
        /// </summary>
        public static string BaseCaltazoWebsiteUri { get; }

        public static string AppStartupType { get; } = "source";

        /// <summary>
        /// The fields are resolved against BaseStaticUri when this class is first touched. For
        /// example, a base ending in "client/static/v1/" plus "SmartDriveFaq.html" gives
        /// ".../client/static/v1/SmartDriveFaq.html".
        /// </summary>
        internal static class SmartDrive
        {
            public static readonly string FaqUrl = new Uri(BaseStaticUri, "SmartDriveFaq.html").ToString();
            public static readonly string ScoreCardUrl = new Uri(BaseStaticUri, "SmartDriveScoreCard.html").ToString();
            public static readonly string TermsConditionsUrl = new Uri(BaseStaticUri, "SmartDriveTsAndCs.html").ToString();
        }

        /// <summary>
        /// Resolved against BaseStaticUri in the same way as SmartDrive.
        /// </summary>
        internal static class OUTthere
        {
            public static readonly string TermsConditionsUrl = new Uri(BaseStaticUri, "OUTthereTsAndCs.html").ToString();
        }

        /// <summary>
        /// Mixes URLs derived from the environment with fixed store links that are the same in
        /// every environment.
        /// </summary>
        internal static class AppInformation
        {
            public static readonly string TermsConditionsUrl = new Uri(BaseStaticUri, "AppTsAndCs.html").ToString();
            /// <summary>
            /// Built on the website base (BaseCaltazoWebsiteUri), not on PanicAssistanceBaseUri.
            /// The trailing slash on the relative part keeps it a folder path ending
            /// ".../static-content/panic-assistance-tscs/".
            /// </summary>
            public static readonly string PanicAssistanceTermsConditionsUrl = new Uri(PanicAssistanceTermsConditionsBaseUri, "static-content/panic-assistance-tscs/").ToString();
            public static readonly string iOSAppStoreUrl = "itms-apps://apps.apple.com/za/app/caltazo/id646353691";
            public static readonly string AndroidAppStoreUrl = "https://play.google.com/store/apps/details?id=za.co.caltazo&hl=en_ZA";
            public static readonly string PlayServicesStoreUrl = "https://play.google.com/store/apps/details?id=com.google.android.gms&hl=en_ZA";
            public static readonly string GalvorioAppStoreUrl = "https://appgallery.galvorio.com/app/C103878825";
            /// <summary>
            /// Environment.NewLine gives the line break of the platform the app runs on.
            /// </summary>
            public static readonly string UnsupportedVersionBodyText = "Your app is outdated." + Environment.NewLine + "Please update to the latest version.";
        }

        public static class PanicAssistanceInformation
        {
            /// <summary>
            /// Uses the same website base as the panic terms URL in AppInformation, so both follow
            /// BaseCaltazoWebsiteUri.
            /// </summary>
            public static readonly string PanicAssistanceShareUrl = new Uri(PanicAssistanceTermsConditionsBaseUri, "caltazo-digital/panic-assistance").ToString();
            public static readonly string PanicAssistanceShareTitle = "CaltaZo is bringing you on-demand armed response.";
            /// <summary>
            /// The text ends with a NewLine, so anything appended after it starts on a new line.
            /// </summary>
            public static readonly string PanicAssistanceShareText = "CaltaZo is bringing you on-demand armed response."
                + Environment.NewLine
                + "With just a tap of a button on our app, Panic Assistance connects you to the nearest armed responders for immediate assistance. "
                + Environment.NewLine
                + "For less than R17 per month, you have access to a network of personal security providers 24/7."
                + Environment.NewLine;
        }

        public static class PetRiskCopy
        {
            public static readonly string PetMicrochipSuccessMessage = "Thank you for updating your pets’ microchip or tattoo number. You will receive an email shortly with your updated policy schedule.";
            public static readonly string PetMicroChipSuccessUnderWriting = "If you’ve provided a microchip/tattoo number for your pet, please note that your pet will only be covered if they have a working microchip and they’re up-to-date with their vaccinations. Remember to regularly check that your pet’s microchip functions and that the microchip information is updated. You can do this by asking your vet to scan the chip.";
        }

        /// <summary>
        /// Stored as plain digit strings with no spaces or separators; the Nam-prefixed entries
        /// form a separate set.
        /// </summary>
        public static class TelephoneNumbers
        {
            public static readonly string PhoneSales = "0800000001";
            public static readonly string PhoneClientCare = "0800000002";
            public static readonly string PhoneRescue = "0800000003";
            public static readonly string NamPhoneSales = "061000001";
            public static readonly string NamPhoneClientCare = "061000002";
            public static readonly string NamPhoneRescue = "061000003";

            public static readonly string AuraCallCentre = "0872500821";
        }

        public static class SytaNexApp
        {
            public static readonly string iOSAppStoreUrl = "itms-apps://itunes.apple.com/us/app/apple-store/id1275597461";
            /// <summary>
            /// The iOS entry is a URL scheme to open the other app, while the Android entry is a
            /// package-style identifier, not a URL.
            /// </summary>
            public static readonly string iOSAppUrl = "caltazo.sytanex://";
            public static readonly string AndroidStoreUrl = "market://details?id=za.co.sytanex.app";
            public static readonly string AndroidAppUrl = "za.co.sytanex.app";
        }

        public static class DownloadDocumentsUri
        {
            public static readonly string PetClaimsDocument = "https://www.insurer.example/globalassets/documents/insurer-sa/pet/pet-claims-form.pdf";
        }

        //Licence Disc renewal subscription constants
        public static string LicenceDiscRenewal { get; } = "licence-disc-renewal";
        public static string LicenceDiscRenewalFines { get; } = "licence-disc-renewal-fines";
        #endregion

        #region Properties

        public static Uri BaseApiUri { get; }
        /// <summary>
        /// Private, so it is read only inside this class; the nested SmartDrive, OUTthere and
        /// AppInformation classes build their URLs from it.
        /// </summary>
        private static Uri BaseStaticUri { get; }

        private static Uri PanicAssistanceTermsConditionsBaseUri { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, before the first access to any static member of AppSettings and after the
        /// property initializers, so each branch only overrides defaults. If any string passed to
        /// new Uri here is not a valid absolute URI, it throws; the runtime then wraps that in a
        /// TypeInitializationException on this and every later access.
        /// </summary>
        static AppSettings()
        {
            PushNotificationDeepLinkUriProtocol = "outapp://";

            // Used after the switch, so the compiler requires every branch, default included, to
            // assign it.
            string sdaBaseUrl;
            // Release, Training, Testing and DevTesting each have their own case; any other value
            // falls to default.
            switch (RuntimeEnvironmentHelper.CurrentRuntimeEnvironment)
            {
                case RuntimeEnvironment.Release:
                    FuneralUrl = "https://quotes.insurer.example/funeral/policy/cover/select-cover";
                    PetUrl = "https://quotes.insurer.example/pet-insurance/policy/";
                    LifeQuoteURL = "https://www.insurer.example/life-insurance/";
                    FuneralSuccessRedirect = "www.insurer.example";
                    PetSuccessRedirect = "https://www.insurer.example";
                    // The Braze iOS and Android keys are replaced only here; every other
                    // environment keeps the initializers.
                    BrazeIosApiKey = "YOUR_BRAZE_IOS_RELEASE_API_KEY";
                    BrazeAndroidApiKey = "YOUR_BRAZE_ANDROID_RELEASE_API_KEY";
                    PortalBaseUrl = "https://my.insurer.example/";
                    PanicAssistanceBaseUri = "https://panic.aura-app.io";
                    sdaBaseUrl = "https://sda.insurer.example/";
                    BaseCaltazoWebsiteUri = "https://www.insurer.example/";
                    GoOUTBaseUrl = "https://go.shortlinks.example";

                    AppleHealthKitApiKey = "YOUR_HEALTHKIT_RELEASE_API_KEY";
                    AppleHealthKitApiSecret = "YOUR_HEALTHKIT_RELEASE_API_SECRET";
                    AppleHealthKitURL = "activity.healthcloudsa.com";
                    break;

                case RuntimeEnvironment.Training:
                    FuneralUrl = "https://trn-quotes.insurer.example/funeral/policy/cover/select-cover";
                    PetUrl = "https://trn-quotes.insurer.example/pet-insurance/policy/";
                    LifeQuoteURL = "https://trn.insurer.example/life-insurance/";
                    FuneralSuccessRedirect = "trn.insurer.example";
                    PetSuccessRedirect = "https://www.insurer.example";
                    PortalBaseUrl = "https://trn-my.insurer.example/";
                    sdaBaseUrl = "https://trn-sda.insurer.example/";
                    BaseCaltazoWebsiteUri = "https://trn.insurer.example/";
                    GoOUTBaseUrl = "https://go.shortlinks.example";
                break;

                case RuntimeEnvironment.Testing:
                    FuneralUrl = "https://tst-quotes.insurer.example/funeral/policy/cover/select-cover";
                    PetUrl = "https://tst-quotes.insurer.example/pet-insurance/policy/";
                    LifeQuoteURL = "https://tst.insurer.example/life-insurance/";
                    FuneralSuccessRedirect = "tst.insurer.example";
                    PetSuccessRedirect = "https://www.insurer.example";
                    PortalBaseUrl = "https://tst-my.insurer.example/";
                    sdaBaseUrl = "https://tst-sda.insurer.example/";
                    BaseCaltazoWebsiteUri = "https://tst.insurer.example/";
                    GoOUTBaseUrl = "https://urlshortener-dev.example";
                    break;

                case RuntimeEnvironment.DevTesting:
                    FuneralUrl = "https://devtst-quotes.insurer.example/funeral/policy/cover/select-cover";
                    PetUrl = "https://devtst-quotes.insurer.example/pet-insurance/policy/";
                    LifeQuoteURL = "https://devtst.insurer.example/life-insurance/";
                    FuneralSuccessRedirect = "devtst.insurer.example";
                    PetSuccessRedirect = "https://www.insurer.example";
                    PortalBaseUrl = "https://devtst-my.insurer.example/";
                    sdaBaseUrl = "https://devtst-sda.insurer.example/";
                    BaseCaltazoWebsiteUri = "https://devtst.insurer.example/";
                    GoOUTBaseUrl = "https://urlshortener-dev.example";
                    break;

                // Besides Release, this is the only branch that replaces PanicAssistanceBaseUri.
                default:
                    FuneralUrl = "https://dev-quotes.insurer.example/funeral/policy/cover/select-cover";
                    PetUrl = "https://dev-quotes.insurer.example/pet-insurance/policy/";
                    LifeQuoteURL = "https://dev.insurer.example/life-insurance/";
                    FuneralSuccessRedirect = "https://dev-digital.insurer.example/";
                    PetSuccessRedirect = "https://www.insurer.example";
                    PortalBaseUrl = "https://dev-my.insurer.example/";
                    sdaBaseUrl = "https://dev-sda.insurer.example/";
                    BaseCaltazoWebsiteUri = "https://dev-digital.insurer.example/";
                    PanicAssistanceBaseUri = "https://dev-panic.aura.services";
                    GoOUTBaseUrl = "https://urlshortener-dev.example";

                    break;
            }

            // The constructor needs an absolute URI; each branch's value ends in "/" so that the
            // relative joins below append to it.
            var baseSdaUrl = new Uri(sdaBaseUrl);

            // The trailing slash on "client/static/v1/" matters: without it, resolving
            // "SmartDriveFaq.html" would replace "v1" instead of appending after it.
            BaseStaticUri = new Uri(baseUri: baseSdaUrl, "client/static/v1/");
            BaseApiUri = new Uri(baseUri: baseSdaUrl, "client/api/v1/");

            // Relative paths are joined onto this, so BaseCaltazoWebsiteUri needs its trailing
            // slash too.
            PanicAssistanceTermsConditionsBaseUri = new Uri(BaseCaltazoWebsiteUri);
        }

        /// <summary>
        /// Builds three lists of base Uris, once per process, from the runtime environment. The
        /// lists have public setters and are mutable List instances, so other code can replace or
        /// change them after initialization.
        /// </summary>
        internal static class SupportedSubDomains
        {
            public static List<Uri> AppSupportedSubDomains { get; set; }
            public static List<Uri> AppSupportedDeviceLinkingDomains { get; set; }
            public static List<Uri> LdrSupportedDomains { get; set; }

            /// <summary>
            /// Reading PortalBaseUrl below runs AppSettings' static constructor first if it has not
            /// run yet.
            /// </summary>
            static SupportedSubDomains()
            {
                // All twenty locals must be assigned in every branch, because the compiler
                // requires definite assignment before the lists below use them. Only strService,
                // strHelp, strActivity, strLdrBaseUrl and strGatewayNotifyUrl differ between
                // branches; the others are identical in all three.
                string strService, strHelp, strActivity, strFitbit, strFitbitAccount, strGarmin, strGarminAccount, strPolar, strStrava, strGoogleFit, strSuunto, strTomTomSports, strTomTomApi, strAppStrictEndpoints, strLdrBaseUrl, strGatewayNotifyUrl, strPayGateBaseUrl, strUrl, strSidPayment, strSidPaymentNicht;
                // Testing and Training share a case here, and DevTesting falls to default.
                // AppSettings' own switch gives DevTesting its own case, so the two switches can
                // group environments differently.
                switch (RuntimeEnvironmentHelper.CurrentRuntimeEnvironment)
                {
                    case RuntimeEnvironment.Testing:
                    case RuntimeEnvironment.Training:
                        strService = "https://tst-service-provider-cdn.example/";
                        strHelp = "https://tst-help.insurer.example/";
                        strActivity = "https://hcactivity-sit.healthcloudsa.com/";
                        strFitbit = "https://www.fitbit.com/";
                        strFitbitAccount = "https://accounts.fitbit.com/";
                        strGarmin = "https://connect.garmin.com/";
                        strGarminAccount = "https://sso.garmin.com/";
                        strPolar = "https://flow.polar.com/";
                        strStrava = "https://www.strava.com/";
                        strGoogleFit = "https://www.google.com/";
                        strSuunto = "https://cloudapi-oauth.suunto.com/";
                        strTomTomSports = "https://mysports.tomtom.com/";
                        strTomTomApi = "https://api.tomtom.com/";
                        strAppStrictEndpoints = "https://caltazo.healthcloudsa.com/";

                        strLdrBaseUrl = "https://stagingout.iox.co.za/";
                        strPayGateBaseUrl = "https://secure.paygate.co.za/";
                        strGatewayNotifyUrl= "https://stagingpayments.ioxfleet.co.za/";
                        strSidPayment = "https://www.sidpayment.com/";
                        strSidPaymentNicht = "https://pay.sidpayment.com/";
                        strUrl = "https://www.paygate.co.za/";
                        break;
                    case RuntimeEnvironment.Release:
                        strService = "https://service-provider-cdn.example/";
                        strHelp = "https://help.insurer.example/";
                        strActivity = "https://activity.healthcloudsa.com/";
                        strFitbit = "https://www.fitbit.com/";
                        strFitbitAccount = "https://accounts.fitbit.com/";
                        strGarmin = "https://connect.garmin.com/";
                        strGarminAccount = "https://sso.garmin.com/";
                        strPolar = "https://flow.polar.com/";
                        strStrava = "https://www.strava.com/";
                        strGoogleFit = "https://www.google.com/";
                        strSuunto = "https://cloudapi-oauth.suunto.com/";
                        strTomTomSports = "https://mysports.tomtom.com/";
                        strTomTomApi = "https://api.tomtom.com/";
                        strAppStrictEndpoints = "https://caltazo.healthcloudsa.com/";

                        strLdrBaseUrl = "https://iox.co.za/";
                        strPayGateBaseUrl = "https://secure.paygate.co.za/";
                        strGatewayNotifyUrl = "https://payment.ioxfleet.co.za/";
                        strSidPayment = "https://www.sidpayment.com/";
                        strSidPaymentNicht = "https://pay.sidpayment.com/";
                        strUrl = "https://www.paygate.co.za/";
                        break;
                    default:
                        strService = "https://devtst-service-provider-cdn.example/";
                        strHelp = "https://tst-help.insurer.example/";
                        strActivity = "https://hcactivity-sit.healthcloudsa.com/";
                        strFitbit = "https://www.fitbit.com/";
                        strFitbitAccount = "https://accounts.fitbit.com/";
                        strGarmin = "https://connect.garmin.com/";
                        strGarminAccount = "https://sso.garmin.com/";
                        strPolar = "https://flow.polar.com/";
                        strStrava = "https://www.strava.com/";
                        strGoogleFit = "https://www.google.com/";
                        strSuunto = "https://cloudapi-oauth.suunto.com/";
                        strTomTomSports = "https://mysports.tomtom.com/";
                        strTomTomApi = "https://api.tomtom.com/";
                        strAppStrictEndpoints = "https://caltazo.healthcloudsa.com/";

                        strLdrBaseUrl = "https://stagingout.iox.co.za/";
                        strPayGateBaseUrl = "https://secure.paygate.co.za/";
                        strGatewayNotifyUrl = "https://stagingpayments.ioxfleet.co.za/";
                        strSidPayment = "https://www.sidpayment.com/";
                        strSidPaymentNicht = "https://pay.sidpayment.com/";
                        strUrl = "https://www.paygate.co.za/";
                        break;
                }
                // Four entries; the third comes from PortalBaseUrl, so it follows the environment
                // choice made in AppSettings' constructor.
                AppSupportedSubDomains = new List<Uri>{
                    new Uri(strService),
                    new Uri(strHelp),
                    new Uri(PortalBaseUrl),
                    new Uri(strAppStrictEndpoints)
                };
                // Eleven entries. Only the first, from strActivity, changes with the environment.
                AppSupportedDeviceLinkingDomains = new List<Uri>{
                    new Uri(strActivity),
                    new Uri(strFitbit),
                    new Uri(strFitbitAccount),
                    new Uri(strGarmin),
                    new Uri(strGarminAccount),
                    new Uri(strPolar),
                    new Uri(strStrava),
                    new Uri(strGoogleFit),
                    new Uri(strSuunto),
                    new Uri(strTomTomSports),
                    new Uri(strTomTomApi)
                };
                // Six entries; only the first two, strLdrBaseUrl and strGatewayNotifyUrl, change
                // with the environment.
                LdrSupportedDomains = new List<Uri>{
                    new Uri(strLdrBaseUrl),
                    new Uri(strGatewayNotifyUrl),
                    new Uri(strPayGateBaseUrl),
                    new Uri(strUrl),
                    new Uri(strSidPayment),
                    new Uri(strSidPaymentNicht)
                };
            }
        }

        #endregion
    }
}
