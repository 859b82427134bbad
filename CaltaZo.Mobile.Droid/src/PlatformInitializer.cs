/*
 * Gives Prism the Android implementations behind the app's shared service interfaces. MainActivity
 * builds it with itself as the Context, and Prism calls RegisterTypes while the App is set up;
 * after that the types below can be resolved. RegisterSingleton entries share one instance, while
 * Register entries give a new instance on every resolve.
 */
using Android.Content;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Droid.CustomRenderers;
using CaltaZo.Mobile.Droid.Permissions;
using CaltaZo.Mobile.Droid.Services.Analytics;
using CaltaZo.Mobile.Droid.Services.AccountStore;
using CaltaZo.Mobile.Droid.Services.Background;
using CaltaZo.Mobile.Droid.Services.Braze;
using CaltaZo.Mobile.Droid.Services.TORRELIO;
using CaltaZo.Mobile.Droid.Services.Device.Battery;
using CaltaZo.Mobile.Droid.Services.Hashing;
using CaltaZo.Mobile.Droid.Services.ImageOptimizer;
using CaltaZo.Mobile.Droid.Services.Settings;
using CaltaZo.Mobile.Droid.Services.Sms;
using CaltaZo.Mobile.Droid.Services.VersionControl;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.VersionControl;
using CaltaZo.Mobile.Services.Background;
using CaltaZo.Mobile.Services.Braze;
using CaltaZo.Mobile.Services.FileOptimizers;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using Prism;
using Prism.Ioc;

namespace CaltaZo.Mobile.Droid
{
    public class PlatformInitializer : IPlatformInitializer
    {
        private readonly Context _context;

        public PlatformInitializer(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Register Platform Specific Types
        /// </summary>
        /// <param name="containerRegistry"></param>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Registers the given activity as the Context instance, so services that ask for
            // Context receive that same object.
            containerRegistry.RegisterInstance(_context);
            containerRegistry.RegisterSingleton<IBiometricAccountStore, AndroidBiometricAccountStore>();

            containerRegistry.RegisterSingleton<ISettingsService, SettingsService_Android>();

            containerRegistry.RegisterSingleton<IToastMessage, ToastMessage>();

            containerRegistry.RegisterSingleton<IPackageInformation, PackageInformationDroid>();

            containerRegistry.RegisterSingleton<Com.Appboy.Events.IEventSubscriber, FeedUpdatedEventSubscriber>();

            containerRegistry.RegisterSingleton<IBrazeService, BrazeServiceAndroid>();

            // Kept as a singleton; MainActivity's RegisterMockAnalyticsService resolves this
            // instance and wraps it in a combined analytics service.
            containerRegistry.RegisterSingleton<IFirebaseAnalyticsService, FirebaseAnalyticsServiceAndroid>();

            containerRegistry.Register<IHashService, HashService>();

            containerRegistry.Register<ISmsRetrieverService, SmsRetrieverService>();

            containerRegistry.Register<IActivityRecognitionPermission, ActivityRecognition>();

            containerRegistry.Register<IBatteryInfo, BatteryInfo>();
            
            containerRegistry.Register<IUserNotificationPermission, UserNotification>();

            containerRegistry.Register<IMediaPermission, MediaPermission>();

            // The service key is the ImageOptimizer type itself, so consumers must request
            // ImageOptimizer.
            containerRegistry.Register<ImageOptimizer, DroidImageOptimizer>();

            containerRegistry.Register<IBackgroundTaskService, BackgroundTaskService>();

            // Resolved instances are separate from the TorrelioService objects that MainActivity
            // creates directly.
            containerRegistry.Register<ITorrelioService, TorrelioService>();

            containerRegistry.Register<IBrazeContentCardService, BrazeContentCardService>();
        }
    }
}
