
/*
 * Local app settings exposed as read-write properties: first-run and rating flags, biometric and
 * location prompt state, and the user's auth code, ids, name, email and role flags. It also holds
 * the analytics id, the telematics registration flag, notification opt-in, and the feature,
 * parameters, source and time received of a pushed deep link.
 */
namespace CaltaZo.Mobile.Services.Settings
{
    public interface ILocalAppSettings
    {
        bool IsFirstTime { get; set; }

        bool BiometricAuthenticationEnabled { get; set; }

        bool LocationPrompted { get; set;  }
        
        bool OthRatingFirstTime { get; set; }

        string AuthCode { get; set; }

        string UserId { get; set; }

        string Username { get; set; }

        bool IsClient { get; set; }

        bool IsEmployee { get; set; }

        string AnalyticsUserId { get; set; }

        bool IsRegisteredForSmartDrive { get; set; }

        string PushNotificationDeepLinkFeature { get; set; }

        string PushNotificationDeepLinkParameters { get; set; }

        string PushNotificationDeepLinkSource { get; set; }

        string DeepLinkTimeReceived { get; set; }
        
        bool LegacyBiometricAuthenticationEnabled { get; set; }

        string EmailAddress { get; set; }
        
        bool DvPNotificationsEnabled { get; set; }
    }
}
