// Stand-in for CaltaZo.Mobile.Droid's PlatformInitializer: registers this machine's device stand-ins, the
// stand-in insurer's API as the device's network, and the feature flags that the Azure App Configuration store
// would hold (featureflags.json).
using System.IO;
using System.Net.Http;
using CaltaZo.Backend;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.VersionControl;
using CaltaZo.Mobile.Services.Background;
using CaltaZo.Mobile.Services.Braze;
using CaltaZo.Mobile.Services.FileOptimizers;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.StoreReviews;
using CaltaZo.Mobile.Services.TORRELIO;
using Microsoft.Extensions.Configuration;
using Prism;
using Prism.Ioc;

namespace CaltaZo.Mobile.Host
{
    public class HostPlatformInitializer : IPlatformInitializer
    {
        private readonly MobileHost _host;

        public HostPlatformInitializer(MobileHost host)
        {
            _host = host;
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            var folder = Path.GetDirectoryName(typeof(HostPlatformInitializer).Assembly.Location);

            containerRegistry.RegisterInstance(_host.Device);
            containerRegistry.RegisterInstance(ContentCards.Load(Path.Combine(folder, "contentcards.json")));
            containerRegistry.RegisterInstance<HttpMessageHandler>(_host.Network);
            containerRegistry.RegisterInstance<IConfiguration>(new ConfigurationBuilder().AddJsonFile(Path.Combine(folder, "featureflags.json")).Build());

            containerRegistry.RegisterSingleton<IBiometricAccountStore, DeviceBiometricAccountStore>();
            containerRegistry.RegisterSingleton<ISettingsService, DeviceSettingsService>();
            containerRegistry.RegisterSingleton<IToastMessage, DeviceToastMessage>();
            containerRegistry.RegisterSingleton<IPackageInformation, DevicePackageInformation>();
            containerRegistry.RegisterSingleton<IBrazeService, DeviceBrazeService>();
            containerRegistry.RegisterSingleton<IFirebaseAnalyticsService, DeviceFirebaseAnalyticsService>();
            containerRegistry.RegisterInstance<ISmsRetrieverService>(_host.Sms);
            containerRegistry.RegisterSingleton<IStoreReview, DeviceStoreReview>();

            containerRegistry.Register<IHashService, DeviceHashService>();
            containerRegistry.Register<IActivityRecognitionPermission, DeviceActivityRecognition>();
            containerRegistry.Register<IBatteryInfo, DeviceBatteryInfo>();
            containerRegistry.Register<IUserNotificationPermission, DeviceUserNotification>();
            containerRegistry.Register<IMediaPermission, DeviceMediaPermission>();
            containerRegistry.Register<ImageOptimizer, DeviceImageOptimizer>();
            containerRegistry.Register<IBackgroundTaskService, DeviceBackgroundTaskService>();
            containerRegistry.Register<ITorrelioService, DeviceTorrelioService>();
            containerRegistry.Register<IBrazeContentCardService, DeviceBrazeContentCardService>();
        }
    }
}
