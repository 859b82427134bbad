/*
 * Stores per-device user and session values in Xamarin.Essentials Preferences, which keeps them
 * across app launches. Each property reads and writes its own fixed key directly, with no caching,
 * so a value set here is seen by every later read, including reads through other instances. When a
 * key has never been written, the getter returns its default: true for the two first-time flags,
 * false for the other booleans and an empty string for text.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.Settings
{
    public class LocalAppSettings : ILocalAppSettings
    {
        /// <summary>
        /// These string values are the keys already written to device storage; changing one makes
        /// its property read the default again and strands the stored value.
        /// </summary>
        private const string IsFirstTimeKey = "is_first_time_key";
        private const string OthRatingFirstTimeKey = "oth_rating_first_time";
        private const string BiometricAuthenticationEnabledKey = "biometric_authentication_enabled";
        private const string LegacyBiometricAuthenticationEnabledKey = "use_fingerprint_authentication";
        private const string LocationPromptedKey = "location_prompted";
        private const string AuthCodeKey = "auth_code";
        private const string UserIdKey = "user_id";
        private const string UsernameKey = "user_name";
        private const string IsClientKey = "is_client";
        private const string IsEmployeeKey = "is_employee";
        private const string AnalyticsUserIdKey = "analytics_user_id";
        private const string IsRegisteredForSmartDriveKey = "is_smart_drive_registered";
        private const string PushNotificationDeepLinkFeatureKey = "push_notification_deeplink_feature";
        private const string PushNotificationDeepLinkParametersKey = "push_notification_deeplink_parameters";
        private const string PushNotificationDeepLinkSourceKey = "push_notification_deeplink_source";
        private const string DeepLinkTimeReceivedKey = "deeplink_time_received";
        private const string EmailAddressKey = "user_email";

        private const string DvPNotificationsEnabledKey = "dvp_enabled";

        /// <summary>
        /// Defaults to true, so a fresh install reports a first run until something sets it false;
        /// UserService.CompleteLogin does so after each login.
        /// </summary>
        public bool IsFirstTime
        {
            get => Preferences.Get(IsFirstTimeKey, true);
            set => Preferences.Set(IsFirstTimeKey, value);
        }

        public bool BiometricAuthenticationEnabled 
        {
            get => Preferences.Get(BiometricAuthenticationEnabledKey, false);
            set => Preferences.Set(BiometricAuthenticationEnabledKey, value);
        }

        public bool LocationPrompted
        {
            get => Preferences.Get(LocationPromptedKey, false);
            set => Preferences.Set(LocationPromptedKey, value);
        }

        /// <summary>
        /// Also defaults to true on a fresh install, unlike the other boolean flags.
        /// </summary>
        public bool OthRatingFirstTime
        {
            get => Preferences.Get(OthRatingFirstTimeKey, true);
            set => Preferences.Set(OthRatingFirstTimeKey, value);
        }

        /// <summary>
        /// Returns an empty string, not null, when nothing has been stored, so string.IsNullOrEmpty
        /// covers the unset case.
        /// </summary>
        public string AuthCode
        {
            get => Preferences.Get(AuthCodeKey, string.Empty);
            set => Preferences.Set(AuthCodeKey, value);
        }

        public string UserId
        {
            get => Preferences.Get(UserIdKey, string.Empty);
            set => Preferences.Set(UserIdKey, value);
        }

        public string Username
        {
            get => Preferences.Get(UsernameKey, string.Empty);
            set => Preferences.Set(UsernameKey, value);
        }

        public bool IsClient
        {
            get => Preferences.Get(IsClientKey, false);
            set => Preferences.Set(IsClientKey, value);
        }

        public bool IsEmployee
        {
            get => Preferences.Get(IsEmployeeKey, false);
            set => Preferences.Set(IsEmployeeKey, value);
        }

        public string AnalyticsUserId
        {
            get => Preferences.Get(AnalyticsUserIdKey, string.Empty);
            set => Preferences.Set(AnalyticsUserIdKey, value);
        }

        /// <summary>
        /// Written from the login response in UserService.CompleteLogin and copied into the upload
        /// token by UserService.GetCurrentToken.
        /// </summary>
        public bool IsRegisteredForSmartDrive
        {
            get => Preferences.Get(IsRegisteredForSmartDriveKey, false);
            set => Preferences.Set(IsRegisteredForSmartDriveKey, value);
        }

        public string PushNotificationDeepLinkFeature
        {
            get => Preferences.Get(PushNotificationDeepLinkFeatureKey, string.Empty);
            set => Preferences.Set(PushNotificationDeepLinkFeatureKey, value);
        }

        public string PushNotificationDeepLinkParameters
        {
            get => Preferences.Get(PushNotificationDeepLinkParametersKey, string.Empty);
            set => Preferences.Set(PushNotificationDeepLinkParametersKey, value);
        }

        public string PushNotificationDeepLinkSource
        {
            get => Preferences.Get(PushNotificationDeepLinkSourceKey, string.Empty);
            set => Preferences.Set(PushNotificationDeepLinkSourceKey, value);
        }

        /// <summary>
        /// Kept as text; nothing here parses or validates it as a time, so its format is whatever
        /// the writer stores.
        /// </summary>
        public string DeepLinkTimeReceived
        {
            get => Preferences.Get(DeepLinkTimeReceivedKey, string.Empty);
            set => Preferences.Set(DeepLinkTimeReceivedKey, value);
        }

        /// <summary>
        /// Read and written independently of BiometricAuthenticationEnabled under its own key;
        /// nothing in this class copies one value to the other.
        /// </summary>
        public bool LegacyBiometricAuthenticationEnabled
        {
            get => Preferences.Get(LegacyBiometricAuthenticationEnabledKey, false);
            set => Preferences.Set(LegacyBiometricAuthenticationEnabledKey, value);
        }

        public string EmailAddress
        {
            get => Preferences.Get(EmailAddressKey, string.Empty);
            set => Preferences.Set(EmailAddressKey, value);
        }

        /// <summary>
        /// Defaults to false; UserService.CompleteLogin reads it after starting telematics and
        /// turns DvP off in the telematics service while it is false.
        /// </summary>
        public bool DvPNotificationsEnabled
        {
            get => Preferences.Get(DvPNotificationsEnabledKey, false);
            set => Preferences.Set(DvPNotificationsEnabledKey, value);
        }
    }
}
