// The start on this machine, standing in for CaltaZo.Mobile.Droid's MainActivity.OnCreate: logging, the
// Xamarin.Forms platform, then LoadApplication(new App(new PlatformInitializer(...))). Tests start the app the
// same way and drive it through the page shown. ReceivePushInBackground stands in for CaltaZo.Mobile.Droid's AppboyBroadcastReceiver.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CaltaZo.Backend;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Framework.Logging;
using Serilog;
using Serilog.Events;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Host
{
    public class MobileHost
    {
        private MobileHost(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
            Network = new BackendHandler();
            Sms = new SmsRetriever(Network, () => PhoneNumber);
        }

        /// <summary>This phone's number: the SMS sent to it reach the app.</summary>
        public string PhoneNumber { get; set; }

        public PhoneDevice Device { get; } = new PhoneDevice();

        /// <summary>The device's network: the stand-in for the insurer's API.</summary>
        public BackendHandler Network { get; }

        public SmsRetriever Sms { get; }

        public App App { get; private set; }

        public Page CurrentPage => FormsPlatform.CurrentPage;

        public object CurrentViewModel => CurrentPage?.BindingContext;

        /// <summary>Starts the app as the Android head does, on a phone with the given number.</summary>
        public static MobileHost Start(string phoneNumber = null)
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console(outputTemplate: "[{Level}] {Message:l}{NewLine:l}{Exception:l}", restrictedToMinimumLevel: LogEventLevel.Warning)
                .WriteTo.AppCenter(LogEventLevel.Verbose, "{Message}", null)
                .Enrich.WithProperty("Application", "CaltaZo.Mobile.Android", false)
                .CreateLogger();

            FormsPlatform.Init();
            PlaceGeocoder.Init();

            var host = new MobileHost(phoneNumber);
            host.RunOnMainThread(() =>
            {
                Application.ClearCurrent();
                host.App = new App(new HostPlatformInitializer(host));
                FormsPlatform.Attach(host.App);
                host.App.SendStart();
            });
            return host;
        }

        /// <summary>Starts the app on a phone fresh from the box: no preferences, keys or databases yet.</summary>
        public static MobileHost StartOnNewPhone(string phoneNumber = null)
        {
            var folder = Path.Combine(Path.GetTempPath(), "caltazo-phone-" + Guid.NewGuid().ToString("N"));
            // A phone's local application data folder is there from the start (GetFolderPath gives "" for a missing one).
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Preferences.FilePath = Path.Combine(folder, "CaltaZo.Mobile", "preferences.json");
            SecureStorage.FilePath = Path.Combine(folder, "CaltaZo.Mobile", "securestorage.json");
            FormsPlatform.Dialogs.Clear();
            FormsPlatform.Answers.Clear();
            return Start(phoneNumber);
        }

        /// <summary>Runs the action on the app's main thread, where a person's taps arrive, and returns when it is done; what it throws is thrown here.</summary>
        public void RunOnMainThread(Action action) => Xamarin.Forms.Device.InvokeOnMainThreadAsync(action).GetAwaiter().GetResult();

        /// <summary>
        /// Logs in as a person does with an ID number: the SMS PIN is taken as it arrives, biometric
        /// log-in is declined, then "done", up to home. Each page reached is handed to <paramref name="reached"/>.
        /// </summary>
        public async Task LogInWithIdNumberAsync(string idNumber, Action<Page> reached = null)
        {
            reached = reached ?? (page => { });
            var loginPage = await WaitFor<LoginPage>();
            reached(loginPage);
            var login = (LoginPageViewModel)loginPage.BindingContext;
            RunOnMainThread(() =>
            {
                login.IdentityNumber = idNumber;
                login.LoginWithCredentialsCommand.Execute(null);
            });

            var otpPage = await WaitFor<OTPGenericView>();
            reached(otpPage);
            var otp = (OTPGenericViewModel)otpPage.BindingContext;
            await Until(() => otp.Pin == Network.LastCodeSentTo(PhoneNumber));
            RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));

            var biometricsPage = await WaitFor<BiometricPromptView>();
            reached(biometricsPage);
            var biometrics = (BiometricPromptViewModel)biometricsPage.BindingContext;
            RunOnMainThread(() =>
            {
                biometrics.NotNowCommand.Execute(null);
                biometrics.ContinueCommand.Execute(null);
            });

            var donePage = await WaitFor<SuccessView>();
            reached(donePage);
            RunOnMainThread(() => ((SuccessViewModel)donePage.BindingContext).ContinueCommand.Execute(null));

            reached(await WaitFor<HomeView>(20));
        }

        /// <summary>
        /// A push with a link (<paramref name="uri"/>) tapped while the app is in the background: the app goes to sleep,
        /// the link is stored as CaltaZo.Mobile.Droid's AppboyBroadcastReceiver stores it when the app is not in the foreground, then
        /// the app is resumed. Sleep and resume reach the app on its main thread, as on a phone.
        /// </summary>
        public void ReceivePushInBackground(string uri)
        {
            RunOnMainThread(App.SendSleep);
            var deeplinkAndParameters = uri.Split('?');
            if (deeplinkAndParameters[0].StartsWith(AppSettings.PushNotificationDeepLinkUriProtocol))
            {
                Preferences.Set(AppSettings.PushNotificationDeepLinkFeatureKey, deeplinkAndParameters[0].Substring(deeplinkAndParameters[0].LastIndexOf("/", StringComparison.Ordinal) + 1));
                if (deeplinkAndParameters.Length > 1)
                {
                    Preferences.Set(AppSettings.PushNotificationDeepLinkParametersKey, deeplinkAndParameters[1]);
                }

                Preferences.Set(AppSettings.DeeplinkTimeReceivedKey, DateTime.Now.ToString(CultureInfo.CurrentUICulture));
                Preferences.Set(AppSettings.PushNotificationDeepLinkSourceKey, "pushnotification");
            }

            RunOnMainThread(App.SendResume);
        }

        /// <summary>Waits until the page shown is a TPage, as a person waits for the screen to change.</summary>
        public async Task<TPage> WaitFor<TPage>(int seconds = 10) where TPage : Page
        {
            TPage page = null;
            if (await Until(() => (page = ShownPage<TPage>()) != null, seconds))
            {
                return page;
            }

            throw new TimeoutException($"Waited for {typeof(TPage).Name}; {CurrentPage?.GetType().Name ?? "no page"} is shown.");
        }

        /// <summary>
        /// Waits until the condition holds, up to the given seconds; says whether it came to hold. The condition is
        /// read on the app's main thread, as the screen is drawn there.
        /// </summary>
        public static async Task<bool> Until(Func<bool> condition, int seconds = 10)
        {
            var watch = Stopwatch.StartNew();
            while (!Xamarin.Forms.Device.InvokeOnMainThreadAsync(condition).GetAwaiter().GetResult())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(seconds))
                {
                    return false;
                }

                await Task.Delay(50);
            }

            return true;
        }

        private static TPage ShownPage<TPage>() where TPage : Page
        {
            FormsPlatform.Refresh();
            return FormsPlatform.ShownChain().OfType<TPage>().LastOrDefault();
        }
    }
}
