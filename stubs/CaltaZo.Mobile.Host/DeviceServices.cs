// Stand-ins for the Android services that CaltaZo.Mobile.Droid's PlatformInitializer registers (keystore,
// settings screens, toasts, package manager, Braze, Firebase, SMS retriever, battery, permissions, image
// optimizer, background tasks, Torrelio). Each is a plain device: it does the device's part and records what it
// was asked, so that a caller (the host's Main, a test) can read it or set the device's answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.MessageCenter;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using CaltaZo.Mobile.Services.Api.VersionControl;
using CaltaZo.Mobile.Services.Background;
using CaltaZo.Mobile.Services.Braze;
using CaltaZo.Mobile.Services.FileOptimizers;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.StoreReviews;
using CaltaZo.Mobile.Services.TORRELIO;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Host
{
    /// <summary>The phone's state: what the app asked of it, and how it answers.</summary>
    public class PhoneDevice
    {
        public const string PackageName = "com.caltazo.mobile";

        public BiometricAvailabilityStatus BiometricAvailability { get; set; } = BiometricAvailabilityStatus.Available;

        /// <summary>False makes the next biometric scans fail, as a finger the sensor does not know.</summary>
        public bool BiometricScanSucceeds { get; set; } = true;

        public string BiometricToken { get; set; }

        public bool BatteryOptimizationsEnabled { get; set; }

        public PermissionStatus ActivityRecognition { get; set; } = PermissionStatus.Granted;

        public PermissionStatus UserNotifications { get; set; } = PermissionStatus.Granted;

        public PermissionStatus Media { get; set; } = PermissionStatus.Granted;

        /// <summary>What the app asked the device to do: settings screens opened, toasts, apps launched.</summary>
        public List<string> Requests { get; } = new List<string>();

        public List<string> Toasts { get; } = new List<string>();
    }

    public class DeviceBiometricAccountStore : IBiometricAccountStore
    {
        private readonly PhoneDevice _device;

        public DeviceBiometricAccountStore(PhoneDevice device) => _device = device;

        public Task<string> FindAccount(string dialogTitle = "Biometric Authentication", string dialogMessage = "Please authenticate to log in.", bool allowFallback = false, string cancelTitle = "Cancel", string fallbackTitle = "Fallback method")
            => Task.FromResult(_device.BiometricScanSucceeds ? _device.BiometricToken : null);

        public Task Save(string token, string dialogTitle = "Biometric Authentication", string dialogMessage = "Please authenticate to log in.", bool allowFallback = false, string cancelTitle = "Cancel", string fallbackTitle = "Fallback method")
        {
            if (!_device.BiometricScanSucceeds)
            {
                throw new BiometricAuthenticationException("The biometric scan failed.");
            }

            _device.BiometricToken = token;
            return Task.CompletedTask;
        }

        public void Delete() => _device.BiometricToken = null;

        public BiometricAvailabilityStatus CanAuthenticate(bool isEnabled) => _device.BiometricAvailability;

        public void RemoveLegacyAccount() => _device.Requests.Add("remove legacy account");
    }

    public class DeviceSettingsService : ISettingsService
    {
        private readonly PhoneDevice _device;

        public DeviceSettingsService(PhoneDevice device) => _device = device;

        public void OpenLocationSettings() => _device.Requests.Add("location settings");

        public void OpenAppSettings() => _device.Requests.Add("app settings");
    }

    public class DeviceToastMessage : IToastMessage
    {
        private readonly PhoneDevice _device;

        public DeviceToastMessage(PhoneDevice device) => _device = device;

        public void LongAlert(string message) => _device.Toasts.Add(message);

        public void ShortAlert(string message) => _device.Toasts.Add(message);
    }

    public class DevicePackageInformation : IPackageInformation
    {
        private readonly PhoneDevice _device;

        public DevicePackageInformation(PhoneDevice device) => _device = device;

        public string PackageName => PhoneDevice.PackageName;

        public string PackageVersion => VersionTracking.CurrentVersion;

        public Task<bool> LaunchApp(string appStoreUrl, string appUrl)
        {
            _device.Requests.Add("launch " + (appUrl ?? appStoreUrl));
            return Task.FromResult(true);
        }
    }

    /// <summary>The app store's review prompt: the request is recorded; nothing is bought or paid.</summary>
    public class DeviceStoreReview : IStoreReview
    {
        private readonly PhoneDevice _device;

        public DeviceStoreReview(PhoneDevice device) => _device = device;

        public Task RequestReview()
        {
            _device.Requests.Add("store review");
            return Task.CompletedTask;
        }

        public void OpenStoreReviewPage() => _device.Requests.Add("store review page");
    }

    public class DeviceHashService : IHashService
    {
        /// <summary>The SMS retriever's app hash: the first 11 base64 characters of SHA-256 over the package name.</summary>
        public string GenerateHashKey()
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(PhoneDevice.PackageName));
                return Convert.ToBase64String(hash, 0, 9).Substring(0, 11);
            }
        }
    }

    public class DeviceBatteryInfo : IBatteryInfo
    {
        private readonly PhoneDevice _device;

        public DeviceBatteryInfo(PhoneDevice device) => _device = device;

        public void StartSetting() => _device.Requests.Add("battery optimisation settings");

        public bool CheckIsEnableBatteryOptimizations() => _device.BatteryOptimizationsEnabled;
    }

    public class DeviceActivityRecognition : IActivityRecognitionPermission
    {
        private readonly PhoneDevice _device;

        public DeviceActivityRecognition(PhoneDevice device) => _device = device;

        public Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(_device.ActivityRecognition);

        public Task<PermissionStatus> RequestAsync() => Task.FromResult(_device.ActivityRecognition);
    }

    public class DeviceUserNotification : IUserNotificationPermission
    {
        private readonly PhoneDevice _device;

        public DeviceUserNotification(PhoneDevice device) => _device = device;

        public Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(_device.UserNotifications);

        public Task<PermissionStatus> RequestAsync() => Task.FromResult(_device.UserNotifications);
    }

    public class DeviceMediaPermission : IMediaPermission
    {
        private readonly PhoneDevice _device;

        public DeviceMediaPermission(PhoneDevice device) => _device = device;

        public Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(_device.Media);

        public Task<PermissionStatus> RequestAsync() => Task.FromResult(_device.Media);
    }

    /// <summary>The device keeps pictures as they were taken: it has no image codec of its own.</summary>
    public class DeviceImageOptimizer : ImageOptimizer
    {
        public override async Task<Stream> OptimizeAsync(Stream imageStream, int compressionQuality, int maxWidth, int maxHeight)
        {
            if (imageStream == null)
            {
                throw new ArgumentNullException(nameof(imageStream));
            }

            imageStream.Position = 0;
            var copy = new MemoryStream();
            await imageStream.CopyToAsync(copy);
            copy.Position = 0;
            return copy;
        }
    }

    public class DeviceBackgroundTaskService : IBackgroundTaskService
    {
        /// <summary>Android has no HealthKit: nothing to sync.</summary>
        public Task<bool> SyncHealthKitData() => Task.FromResult(false);
    }

    public class DeviceTorrelioService : ITorrelioService
    {
        public bool IsTorrelioAvailable() => false;
    }

    public class DeviceBrazeService : IBrazeService
    {
        private readonly PhoneDevice _device;
        private readonly ContentCards _cards;

        public DeviceBrazeService(PhoneDevice device, ContentCards cards)
        {
            _device = device;
            _cards = cards;
        }

        public void SetBrazeUser(string analyticsId) => _device.Requests.Add("braze user " + analyticsId);

        public void RefreshMessageCenterCards() => _device.Requests.Add("braze refresh");

        public int GetUnreadMessagesCount() => _cards.MessageCenter.Count(c => !c.IsRead);
    }

    /// <summary>Braze content cards, as the marketing service sends them, read from contentcards.json.</summary>
    public class ContentCards
    {
        public List<MessageCenterCard> MessageCenter { get; set; } = new List<MessageCenterCard>();

        public List<UserNotification> Dashboard { get; set; } = new List<UserNotification>();

        public static ContentCards Load(string path) => File.Exists(path) ? JsonConvert.DeserializeObject<ContentCards>(File.ReadAllText(path)) : new ContentCards();
    }

    public class DeviceBrazeContentCardService : IBrazeContentCardService
    {
        private readonly ContentCards _cards;

        public DeviceBrazeContentCardService(ContentCards cards) => _cards = cards;

        public object GetNewsFeedCards() => _cards.MessageCenter;

        public IEnumerable<MessageCenterCard> SetupNewsFeedCards() => _cards.MessageCenter;

        public IEnumerable<UserNotification> SetupDashboardDynamicCards() => _cards.Dashboard;
    }

    /// <summary>Firebase analytics on the device: what the app reports is kept, in order, as Firebase would send it.</summary>
    public class DeviceFirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        public List<string> Sent { get; } = new List<string>();

        public void Initialize() => Sent.Add("initialize");

        public void SetUserId(string userId) => Sent.Add("user " + userId);

        public void SetUserProperty(string propertyName, string propertyValue) => Sent.Add($"property {propertyName}={propertyValue}");

        public void SetUserKey(Guid userKey) => SetUserProperty("UserKey", userKey.ToString());

        public void TrackScreen(string screenName, Type type) => Sent.Add("screen " + screenName);

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null) => Sent.Add("event " + eventName);

        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null) => Sent.Add($"login {method} {success}");

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null) => Sent.Add($"sign_up {method} {success}");

        public void TrackContentViewEvent(string contentName, string contentType, IDictionary<string, object> properties = null) => Sent.Add($"view {contentType} {contentName}");

        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null) => Sent.Add("search " + query);

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null) => Sent.Add("invite " + method);

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null, IDictionary<string, object> properties = null) => Sent.Add($"purchase {itemName} {price} {success}");

        public void SetCampaignDetails(CampaignDetails campaignDetails) => Sent.Add("campaign");
    }
}
