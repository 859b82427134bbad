/*
 * Hosts the Xamarin.Forms app on Android as the launcher and deep-link activity. OnCreate sets up
 * logging, the splash screen, UI libraries and the Prism app. It then hooks the global exception
 * events to an ExceptionEventHandler that logs them and can suppress crashes. Two broadcast
 * receivers are registered while the activity is resumed and unregistered on pause. WebView
 * file-chooser results come back through OnActivityResult to a static callback that is used once,
 * and Java-exported methods read and write properties of the current page's view model and swap
 * account and analytics services in the Prism container.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using AndroidX.Core.SplashScreen;
using FFImageLoading.Forms.Platform;
using FFImageLoading.Svg.Forms;
using Java.Interop;
using Newtonsoft.Json;
using PanCardView.Droid;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Prism.Unity;
using Rg.Plugins.Popup;
using Serilog;
using Serilog.Events;
using Serilog.Exceptions;
using SysaTo.Droid.Telematics.Interfaces;
using Unity;
using Xamarin.Forms.Platform.Android;
using CaltaZo.Mobile.Droid.AutoPopulateOTP;
using CaltaZo.Mobile.Droid.BroadcastReceivers;
using CaltaZo.Mobile.Droid.Helpers.Exceptions;
using CaltaZo.Mobile.Droid.Services.TORRELIO;
using CaltaZo.Mobile.Framework.Logging;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using DisplayMetrics = Android.Util.DisplayMetrics;

namespace CaltaZo.Mobile.Droid
{
    /// <summary>
    /// Locking to portrait and handling Orientation and ScreenSize changes itself keeps Android
    /// from recreating the activity on rotation. The three ActionView filters with AutoVerify route
    /// links from those hosts into this activity.
    /// </summary>
    [Activity(Icon = "@mipmap/ic_launcher",
        Theme = "@style/MyTheme.Splash",
        MainLauncher = true,
        NoHistory = false,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges =
            ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        Exported = true)]
    
    [IntentFilter(new[] { Intent.ActionView },
        DataScheme = "http",
        DataHost = "ablink.insurer.example",
        DataPathPrefix = "",
        AutoVerify = true,
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
        DataScheme = "https",
        DataHost = "go.insurer.example",
        DataPathPrefix = "",
        AutoVerify = true,
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
        DataScheme = "https",
        DataHost = "urlshortener.insurer.example",
        DataPathPrefix = "",
        AutoVerify = true,
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    public class MainActivity : FormsAppCompatActivity
    {
        private SMSBroadCastReceiver _smsBroadCastReceiver;
        private TelematicsBroadcastReceiver _telematicsBroadcastReceiver;
        private ExceptionEventHandler _exceptionEventHandler;

        // Pending WebView file-chooser callback, shared statically. SetResultsFromIntent delivers
        // one result to it and then sets it back to null.
        public static IValueCallback UploadToWebViewCallback;

        // OnActivityResult compares incoming request codes with this value to recognise a
        // file-chooser result, so whatever starts the chooser must use the same code.
        public const int _photoRequest = 10023;
        // Holds the camera capture location, which becomes the result when the chooser returns Ok
        // without a data URI.
        public static Android.Net.Uri imageUri;

        private readonly System.Collections.Generic.List<Type> _registeredTypes = new System.Collections.Generic.List<Type>();

        public MainActivity()
        {
        }

        public MainActivity(IntPtr pntr, JniHandleOwnership context)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            // AndroidX requires the splash screen to be installed before base.OnCreate runs.
            SplashScreen.InstallSplashScreen(this);

            // Logging is set up first so every later step, including the telematics version log,
            // writes through the configured Serilog logger.
            CreateLogging();
            // These layout resources are set before LoadApplication, which uses them to build the
            // tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            Popup.Init(this);

            base.OnCreate(bundle);

            Xamarin.Essentials.Platform.Init(this, bundle);

            CachedImageRenderer.Init(true);
            _registeredTypes.Add(typeof(SvgCachedImage));

            // Xamarin.Forms only honours feature flags that are set before Forms.Init.
            Xamarin.Forms.Forms.SetFlags("IndicatorView_Experimental", "Shapes_Experimental", "Brush_Experimental");
            Xamarin.Forms.Forms.Init(this, bundle);
            CardsViewRenderer.Preserve();

            XF.Material.Droid.Material.Init(this, bundle);
            NativeMedia.Platform.Init(this, bundle);
            Xamarin.FormsMaps.Init(this, bundle);

            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            CrossCurrentActivity.Current.Init(this, bundle);

            InitializeTorrelio();
            InitializeTelematics();

            // PlatformInitializer receives this activity, so Prism can register it as the Context
            // and make the Android services resolvable.
            LoadApplication(new App(new PlatformInitializer(this)));

            // The receivers are only created here; they are registered in OnResume, which always
            // runs after OnCreate, so the fields are set by then.
            _smsBroadCastReceiver = new SMSBroadCastReceiver();
            _telematicsBroadcastReceiver = new TelematicsBroadcastReceiver();
            _exceptionEventHandler = new ExceptionEventHandler();

            InitFontScale();
            // Subscribing comes last because every handler uses _exceptionEventHandler, which must
            // already exist. An exception thrown earlier in OnCreate reaches none of these
            // handlers.
            SubscribeToExceptionHandlers();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Receivers are registered on every resume and unregistered again in OnPause.
            RegisterReceiver(_smsBroadCastReceiver, new IntentFilter("com.google.android.gms.auth.api.phone.SMS_RETRIEVED"));
            RegisterTelematicsBroadcastReceiver();
        }

        protected override void OnPause()
        {
            // Every OnPause follows an OnResume that registered both receivers. Android throws
            // when asked to unregister a receiver that is not registered, so registration and
            // removal must stay paired.
            UnregisterReceiver(_smsBroadCastReceiver);
            UnregisterReceiver(_telematicsBroadcastReceiver);
            base.OnPause();
        }

        private void RegisterTelematicsBroadcastReceiver()
        {
            // One receiver covers four telematics actions: activity-recognition permission, GPS
            // off, location-service notification and battery optimisation.
            var intentFilter = new IntentFilter("io.telematics.action.TELEMATICS_DETECTED_ACTIVITY_PERMISSION_ACTION");
            intentFilter.AddAction("io.telematics.action.TELEMATICS_GPS_OFF_ACTION");
            intentFilter.AddAction("io.telematics.action.TELEMATICS_LOCATION_SERVICE_NOTIFICATION_ACTION");
            intentFilter.AddAction("io.telematics.action.TELEMATICS_BATTERY_OPTIMISATION_NOTIFICATION_ACTION");

            RegisterReceiver(_telematicsBroadcastReceiver, intentFilter);
        }

        private void SubscribeToExceptionHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentOnUnhandledExceptionRaiser;
        }

        // AppDomain unhandled exceptions cannot be cancelled, so this handler only logs.
        private void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            _exceptionEventHandler.LogException(e);
        }

        private void AndroidEnvironmentOnUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            _exceptionEventHandler.LogException(e);
            // Setting Handled to true keeps the runtime from turning the throwable into a crash.
            // ShouldSwallow decides this for each exception.
            e.Handled = _exceptionEventHandler.ShouldSwallow(e);
        }

        private void TaskSchedulerOnUnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            _exceptionEventHandler.LogException(e);
            var swallow = _exceptionEventHandler.ShouldSwallow(e);

            // Marking the exception observed stops it being treated as unhandled; otherwise it is
            // only logged.
            if (swallow)
                e.SetObserved();
        }

        // Pins text scaling to 1, so the system font-size setting does not enlarge the app's text.
        private void InitFontScale()
        {
            var config = Resources.Configuration;
            config.FontScale = 1f;

            var metrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            // ScaledDensity is tied to Density; with Density 2.75 it becomes 1 × 2.75 = 2.75, so
            // sp and dp sizes come out equal.
            metrics.ScaledDensity = config.FontScale * metrics.Density;

            BaseContext.ApplicationContext.CreateConfigurationContext(config);
            // Copies the adjusted metrics onto the base context's resources, which views use to
            // resolve sizes.
            BaseContext.Resources.DisplayMetrics.SetTo(metrics);
        }

        private void CreateLogging()
        {
            // Events go to the Android log with this template, and to App Center from Verbose
            // upward.
            var loggerConfiguration = new LoggerConfiguration().WriteTo
                .AndroidLog(outputTemplate: "[{Level}] {Message:l}{NewLine:l}{Exception:l}")
                .WriteTo.AppCenter(LogEventLevel.Verbose, "{Message}", null);
            // Every event carries an Application property, user data from UserLogEnricher and
            // structured exception details.
            loggerConfiguration.Enrich.WithProperty("Application", "CaltaZo.Mobile.Android", false);
            loggerConfiguration.Enrich.With<UserLogEnricher>();
            loggerConfiguration.Enrich.WithExceptionDetails();
            
            // Replaces the static Serilog logger used by every Log call in the app.
            Log.Logger = loggerConfiguration.CreateLogger();
            Log.Information("Android logging & analytics configuration completed.");
        }

        public override void OnRequestPermissionsResult(
            int requestCode,
            string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards results to Xamarin.Essentials and Plugin.Permissions so their pending
            // permission requests can complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (!grantResults.Contains(Permission.Denied))
            {
                Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // For file upload input element
            if (requestCode == _photoRequest)
            {
                // With no pending callback, the method returns here before base.OnActivityResult
                // runs.
                if (UploadToWebViewCallback == null)
                {
                    return;
                }

                // Failures while delivering the result are written to the console and not
                // rethrown.
                try
                {
                    SetResultsFromIntent(resultCode, data);
                }
                catch (System.Exception error)
                {
                    System.Console.WriteLine(error.Message);
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        private void SetResultsFromIntent(Result resultCode, Intent data)
        {
            // Results stay null unless the result code is Ok; a null array tells the WebView the
            // chooser was cancelled.
            Android.Net.Uri[] results = null;
            if (resultCode == Result.Ok)
            {
                if (data?.Data != null)
                {
                    results = new[] { data.Data };
                }
                else
                {
                    // If no data then photo was stored on Uri
                    results = new[] { imageUri };
                }
            }

            // The callback is cleared after delivery so a later result is not sent to a stale
            // callback.
            UploadToWebViewCallback.OnReceiveValue(results);
            UploadToWebViewCallback = null;
        }

        private void InitializeTelematics()
        {
            // The version is empty when the telematics instance is null or does not implement
            // IAndroidTelematics.
            var droidTelematicsVersion = SysaTo.Core.Telematics.Telematics.Instance as IAndroidTelematics;
            var version = droidTelematicsVersion?.Version ?? string.Empty;

            Log.Information("Android Telematics version: {Version}", version);
        }

        // The TORRELIO availability check runs here, before OnCreate, and runs again in InitializeTorrelio.
        protected override void AttachBaseContext(Context context)
        {
            base.AttachBaseContext(context);

            var torrelioService = new TorrelioService();
            torrelioService.IsTorrelioAvailable();
        }

        private void InitializeTorrelio()
        {
            var torrelioService = new TorrelioService();
            torrelioService.IsTorrelioAvailable();
        }

        // [Export] makes the method callable from Java under the given name. It returns the
        // property value's ToString, or null when there is no current view model or no such
        // property.
        [Export("GetViewModelPropertyValue")]
        public string GetViewModelPropertyValue(string propertyName)
        {
            var value = getPropertyValue(propertyName);
            return value?.ToString();
        }

        /// <summary>
        /// Get a navigation parameter from the view model
        /// </summary>
        [Export("GetViewModelNavigationParameterValue")]
        public string GetViewModelNavigationParameterValue(string propertyName)
        {
            // Reads the view model's NavigationParameters property, then looks up the named
            // property on that object's runtime type.
            var navigationPropertyValue = getPropertyValue("NavigationParameters");
            var property = navigationPropertyValue?.GetType().GetProperty(propertyName);
            var value = property?.GetValue(navigationPropertyValue);
            return value?.ToString();
        }

        /// <summary>
        /// Update a propoperty within the PageViewModel. This uses reflection to find the property to update
        /// </summary>
        /// <param name="propertyNameValue">Csv string containing 2 parts - 1 = Property To Change, 2 = Value to change to</param>
        [Export("SetViewModelPropertyValue")]
        public void SetViewModelPropertyValue(string propertyNameValue)
        {
            // The input must split at commas into exactly two parts: "IsBusy,true" sets IsBusy to
            // true. A value that contains a comma gives three parts, and nothing is changed.
            var split = propertyNameValue.Split(new[] { "," }, StringSplitOptions.None);

            if (split.Length == 2)
            {
                string property = split[0];
                string value = split[1];

                var currentViewModel = getCurrentViewModel();
                var setProperty = currentViewModel?.GetType().GetProperty(property);
                // Convert.ChangeType turns the text into the property's type, so "5" becomes 5 for
                // an int, and text that does not parse throws. An unknown property name leaves the
                // view model untouched.
                setProperty?.SetValue(currentViewModel, Convert.ChangeType(value, setProperty.PropertyType));
            }
        }

        /// <summary>
        /// Update a propoperty within the NavigationParameters of the PageViewModel. This uses reflection to find the property to update
        /// </summary>
        /// <param name="propertyNameValue">Csv string containing 2 parts - 1 = Property To Change, 2 = Value to change to</param>
        [Export("SetViewModelNavigationParameterValue")]
        public void SetViewModelNavigationParameterValue(string propertyNameValue)
        {
            var split = propertyNameValue.Split(new[] { "," }, StringSplitOptions.None);

            if (split.Length == 2)
            {
                string property = split[0];
                string value = split[1];

                var navigationPropertyValue = getPropertyValue("NavigationParameters");
                var setProperty = navigationPropertyValue?.GetType().GetProperty(property);
                // Uses the same split and conversion rules as SetViewModelPropertyValue, applied
                // to the object in the view model's NavigationParameters property.
                setProperty?.SetValue(navigationPropertyValue, Convert.ChangeType(value, setProperty.PropertyType));
            }
        }

        /// <summary>
        /// Registers the Mock Account Service.
        /// </summary>
        [Export("RegisterMockAccountService")]
        public string RegisterMockAccountService()
        {
            try
            {
                // Unity's RegisterSingleton registers MockAccountService itself as a singleton.
                // Any exception is returned as text, not thrown.
                var container = PrismIocExtensions.GetContainer(App.AppContainer);
                container.RegisterSingleton<MockAccountService>();
                return "Mock account service registered successfully";
            }
            catch (Exception e)
            {
                return $"An error occured {e.Message}";
            }
        }

        [Export("RegisterMockAnalyticsService")]
        public void RegisterMockAnalyticsService()
        {
            // The Firebase service is the container's existing singleton, while the other two are
            // new instances. The combined service replaces the IAnalyticsService registration for
            // later resolves.
            var container = PrismIocExtensions.GetContainer(App.AppContainer);
            var mobileCenterAnalysticsService = new MobileCenterAnalyticsService();
            var firebaseAnalyticsService = container.Resolve<IFirebaseAnalyticsService>();
            var userAccountMetadataAnalyseticsService = new AnalyticsEventStoreAnalyticsService();
            var analyticsServiceList = new System.Collections.Generic.List<IAnalyticsService>
            {
                mobileCenterAnalysticsService,
                firebaseAnalyticsService,
                userAccountMetadataAnalyseticsService
            };

            container.RegisterInstance<IAnalyticsService>(new CombinedAnalyticsService(analyticsServiceList));
        }
        
        [Export("ClearAnalyticsEvents")]
        public void ClearAnalyticsEvents()
        {
            var container = PrismIocExtensions.GetContainer(App.AppContainer);
            // The cast expects a CombinedAnalyticsService registration such as the one
            // RegisterMockAnalyticsService makes; any other implementation makes it throw.
            var analyticsService = (CombinedAnalyticsService)container.Resolve<IAnalyticsService>();
            var analyticsServices = analyticsService.GetServices();
            // The match is on the exact type, so a subclass of AnalyticsEventStoreAnalyticsService
            // is not found; with no match, nothing is deleted.
            var analyticsEventStoreAnalyticsService = analyticsServices.FirstOrDefault(x => x.GetType() == typeof(AnalyticsEventStoreAnalyticsService));
            ((AnalyticsEventStoreAnalyticsService)analyticsEventStoreAnalyticsService)?.DeleteAnalyticsLog();
        }

        [Export("GetAllAnalyticsEvents")]
        public string GetAllAnalyticsEvents()
        {
            var container = PrismIocExtensions.GetContainer(App.AppContainer);
            var analyticsService = (CombinedAnalyticsService)container.Resolve<IAnalyticsService>();
            var analyticsServices = analyticsService.GetServices();
            var analyticsEventStoreAnalyticsService = analyticsServices.FirstOrDefault(x => x.GetType() == typeof(AnalyticsEventStoreAnalyticsService));
            var events = ((AnalyticsEventStoreAnalyticsService)analyticsEventStoreAnalyticsService)?.GetAllAnalyticsEvents();
            // When no event store is found, events is null and Json.NET serializes it as the text
            // null.
            return JsonConvert.SerializeObject(events);
        }

        private object getCurrentViewModel()
        {
            // The current page is the top of the main page's navigation stack; pages shown modally
            // sit in ModalStack and are not checked. A null anywhere in the chain gives null.
            var currentPage = Xamarin.Forms.Application.Current?.MainPage?.Navigation?.NavigationStack.LastOrDefault();
            var currentViewModel = currentPage?.BindingContext;
            return currentViewModel;
        }

        private object getPropertyValue(string propertyName)
        {
            var currentViewModel = getCurrentViewModel();
            // GetProperty finds only public properties with this exact, case-sensitive name.
            var property = currentViewModel?.GetType().GetProperty(propertyName);
            var value = property?.GetValue(currentViewModel);

            return value;
        }
    }
}
