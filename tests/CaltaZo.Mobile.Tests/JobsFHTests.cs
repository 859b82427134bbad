using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Assist;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.SmartDrive;
using CaltaZo.Mobile.Features.Client.SmartDrive.Deregister;
using CaltaZo.Mobile.Features.Client.SmartDrive.Register;
using CaltaZo.Mobile.Features.Client.SmartDrive.Settings;
using CaltaZo.Mobile.Features.Client.Vehicle.Inspection;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Host;
using SkiaSharp;
using SysaTo.Core.Enums;
using SysaTo.Droid.Telematics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using ZXing;
using static CaltaZo.Mobile.Tests.Camera;

namespace CaltaZo.Mobile.Tests
{
    // Jobs F (the SmartDrive tab) and H (deep links, dynamic flows, scanning, inspection, web features, calls).
    public class JobsFHTests
    {
        /// <summary>The phone's telematics, as the SDK's platform library gives it.</summary>
        private static AndroidTelematics Telematics() => (AndroidTelematics)SysaTo.Core.Telematics.Telematics.Instance;

        /// <summary>
        /// Sets the phone up as one the SDK does not support. The SDK loads once a process: loaded
        /// first as the supported phone, its library then answers with the reason.
        /// </summary>
        private static void MakePhoneUnsupported(UnsupportedPlatformReason reason)
        {
            Telematics();
            AndroidTelematicsFactory.UnsupportedReason = reason;
        }

        private static async Task<SmartDriveView> OpenSmartDriveTab(MobileHost host)
        {
            var home = await host.WaitFor<HomeView>();
            var tab = home.Children.OfType<SmartDriveView>().First();
            host.RunOnMainThread(() => home.CurrentPage = tab);
            return await host.WaitFor<SmartDriveView>();
        }

        // F1: learn about SmartDrive and join with a policy vehicle; the tab then shows the score card.
        [Fact]
        public async Task F1_JoinSmartDriveWithAPolicyVehicleEnrolsAndShowsTheScoreCard()
        {
            var host = await Phone.LogInAsync();
            var tab = await OpenSmartDriveTab(host);
            var landing = (SmartDriveLandingViewModel)Assert.IsType<SmartDriveLandingView>(tab.Content).BindingContext;

            host.RunOnMainThread(() => landing.JoinSmartDriveCommand.Execute(null));
            var join = (JoinSmartDriveViewModel)(await host.WaitFor<JoinSmartDriveView>()).BindingContext;
            Assert.True(join.PolicyVehicle);
            join.HasAcceptedTsCs = true;
            host.RunOnMainThread(() => join.LinkVehicleCommand.Execute(null));

            var success = await host.WaitFor<JoinSmartDriveSuccessView>();
            Assert.Contains("Congratulations Thandi", Screen.Texts(success));
            Assert.True((bool)host.Network.FindClient("8503125123088")["SmartDriveRegistered"]);
            Assert.True(Telematics().IsMonitoring);
            host.RunOnMainThread(() => ((JoinSmartDriveSuccessViewModel)success.BindingContext).ViewDashboardCommand.Execute(null));
            await Screen.Until(() => tab.Content is ScoreCardView);
        }

        [Fact]
        public async Task F1_JoiningWithoutAcceptingTheTermsIsRefusedAndEnrolsNothing()
        {
            var host = await Phone.LogInAsync();
            var tab = await OpenSmartDriveTab(host);
            host.RunOnMainThread(() => ((SmartDriveLandingViewModel)tab.Content.BindingContext).JoinSmartDriveCommand.Execute(null));
            var join = (JoinSmartDriveViewModel)(await host.WaitFor<JoinSmartDriveView>()).BindingContext;

            host.RunOnMainThread(() => join.LinkVehicleCommand.Execute(null));

            await Screen.Until(() => join.Errors[nameof(join.HasAcceptedTsCs)] == "You have to agree to the terms and conditions.");
            Assert.IsType<JoinSmartDriveView>(host.CurrentPage);
            Assert.DoesNotContain(host.Network.Requests, r => r.Contains("smartdrive/enroll"));
        }

        // F1's rule: opening the SmartDrive tab from another tab gives the tab bar the tab's selected icon.
        [Fact]
        public async Task F1_OpeningTheSmartDriveTabGivesTheTabBarItsSelectedIcon()
        {
            var host = await Phone.LogInAsync();
            var home = await host.WaitFor<HomeView>();
            var tab = (IIconChange)home.Children.OfType<SmartDriveView>().First().BindingContext;
            var icons = new List<string>();
            home.UpdateIcons += (s, e) => icons.Add(tab.CurrentIcon);

            await OpenSmartDriveTab(host);

            Assert.Equal(new[] { MenuIcons.SmartDrive }, icons);
        }

        // F2: a SmartDrive client sees the scores the telematics cloud worked out.
        [Fact]
        public async Task F2_ARegisteredDriverSeesTheirScores()
        {
            var host = await LogInAsSmartDriveDriver();
            var tab = await OpenSmartDriveTab(host);

            var card = Assert.IsType<ScoreCardView>(tab.Content);
            var scores = (ScoreCardViewModel)card.BindingContext;
            await Screen.Until(() => scores.ProgressMessage.Length > 0);
            Assert.StartsWith("You're 42", scores.ProgressMessage);
            Assert.Contains("You're a steady driver. Keep your phone out of reach and your score will climb.", Screen.Texts(card));
            Assert.Equal(4, scores.DrivingRating);
        }

        [Fact]
        public async Task F2_BatteryOptimisationOnShowsTheSettingsWarning()
        {
            var host = await LogInAsSmartDriveDriver();
            host.Device.BatteryOptimizationsEnabled = true;
            var tab = await OpenSmartDriveTab(host);
            var scores = (ScoreCardViewModel)tab.Content.BindingContext;

            host.RunOnMainThread(() => scores.RefreshCommand.Execute(null));

            await Screen.Until(() => scores.ProgressMessage.Length > 0);
            Assert.True(scores.ShowSettingsWarning);
        }

        // F3: the recording settings show what stops recording, and lead to the battery settings.
        [Fact]
        public async Task F3_RecordingSettingsShowBatteryOptimisationAndLeadToItsIntro()
        {
            var host = await LogInAsSmartDriveDriver();
            var tab = await OpenSmartDriveTab(host);
            host.Device.BatteryOptimizationsEnabled = true;

            host.RunOnMainThread(() => ((ScoreCardViewModel)tab.Content.BindingContext).NavigateToSmartDriveSettingsCommand.Execute(null));
            var settings = (SmartDriveSettingsViewModel)(await host.WaitFor<SmartDriveSettingsView>()).BindingContext;
            Assert.True(settings.ShouldShowBatteryOptimisation);
            Assert.False(settings.ShouldShowLocationSettings);

            host.RunOnMainThread(() => settings.OpenBatteryOptimisationSettingsCommand.Execute(null));
            await host.WaitFor<CaltaZo.Mobile.Features.Client.SmartDrive.Permissions.BatteryOptimizationsIntroView>();
        }

        // F4: leave SmartDrive: the server unenrols, recording stops, the tab goes back to the landing page.
        [Fact]
        public async Task F4_DeregisterUnenrolsAndTheTabShowsTheLandingPageAgain()
        {
            var host = await LogInAsSmartDriveDriver();
            var tab = await OpenSmartDriveTab(host);

            host.RunOnMainThread(() => ((ScoreCardViewModel)tab.Content.BindingContext).DeregisterCommand.Execute(null));
            var deregister = (DeregisterViewModel)(await host.WaitFor<DeregisterView>()).BindingContext;
            host.RunOnMainThread(() => deregister.DeregisterCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Deregistration complete.", done.Heading);
            Assert.False((bool)host.Network.FindClient("8503125123088")["SmartDriveRegistered"]);
            Assert.False(Telematics().IsMonitoring);
            Assert.IsType<SmartDriveLandingView>(tab.Content);
        }

        // F5: on a phone the telematics SDK does not support, the tab explains instead of offering to join.
        [Fact]
        public async Task F5_AnUnsupportedPhoneShowsTheUnsupportedNotice()
        {
            MakePhoneUnsupported(UnsupportedPlatformReason.OSVersionNotSupported);
            try
            {
                var host = await Phone.LogInAsync();
                var tab = await OpenSmartDriveTab(host);

                var notice = Assert.IsType<UnsupportedView>(tab.Content);
                Assert.Contains("SmartDrive needs a newer version of your phone's operating system.", Screen.Texts(notice));
                Assert.False(All<Button>(notice).Single().IsVisible);
                Assert.Empty(tab.ToolbarItems);
            }
            finally
            {
                AndroidTelematicsFactory.UnsupportedReason = null;
            }
        }

        [Fact]
        public async Task F5_APhoneWithAnOldPlayServicesIsOfferedItsStorePage()
        {
            MakePhoneUnsupported(UnsupportedPlatformReason.PlayServicesVersionNotSupported);
            try
            {
                var host = await Phone.LogInAsync();
                var tab = await OpenSmartDriveTab(host);

                var notice = Assert.IsType<UnsupportedView>(tab.Content);
                Assert.Contains("SmartDrive needs a newer version of Google Play services.", Screen.Texts(notice));
                await Click(host, tab, "Update Google Play services");
                Assert.True(All<Button>(notice).Single().IsVisible);
                await Screen.Until(() => Launcher.Opened.Any(uri => uri.AbsoluteUri == "https://play.google.com/store/apps/details?id=com.google.android.gms&hl=en_ZA"));
            }
            finally
            {
                AndroidTelematicsFactory.UnsupportedReason = null;
            }
        }

        // H1: an app link to an in-app feature, opened on the phone of a logged-in client, lands on its page (here a tab).
        [Fact]
        public async Task H1_AnAppLinkToAFeatureOpensItsTab()
        {
            var host = await Phone.LogInAsync();
            var home = await host.WaitFor<HomeView>();

            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/SmartDrive")));

            await Screen.Until(() => home.CurrentPage is SmartDriveView);
        }

        [Fact]
        public async Task H1_AShortLinkTheServerDoesNotKnowOpensTheWebsiteInTheBrowser()
        {
            var host = await Phone.LogInAsync();
            var home = await host.WaitFor<HomeView>();
            var selected = home.CurrentPage;

            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/nosuchlink")));

            await Screen.Until(() => Launcher.Opened.Any(uri => uri.AbsoluteUri.EndsWith("/nosuchlink")));
            Assert.Contains(host.Network.Requests, r => r.Contains("nosuchlink"));
            Assert.Same(selected, home.CurrentPage);
        }

        [Fact]
        public async Task H1_ALinkOpenedBeforeLogInIsFollowedAfterLogIn()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            await host.WaitFor<LoginPage>();
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/HelpAtOut")));

            await host.LogInWithIdNumberAsync("8503125123088");

            await Screen.Until(() => host.CurrentPage is AssistView);
        }

        [Fact]
        public async Task H1_APushReceivedInTheBackgroundIsFollowedOnResume()
        {
            var host = await Phone.LogInAsync();

            host.ReceivePushInBackground("outapp://BankingDetails");

            await host.WaitFor<BankingDetailsView>();
        }

        // H5: a short link to a portal page opens it inside the app, in the embedded web view.
        [Fact]
        public async Task H5_AShortLinkToThePortalOpensItInTheEmbeddedWebView()
        {
            var host = await Phone.LogInAsync();

            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/portal")));

            var page = await host.WaitFor<EmbeddedWebView>();
            Assert.Equal("https://dev-my.insurer.example/policies/documents", ((EmbeddedWebViewModel)page.BindingContext).StartUrl);
            Assert.Equal("https://dev-my.insurer.example/policies/documents", ((UrlWebViewSource)page.FindByName<WebView>("WebView").Source).Url);
        }

        [Fact]
        public async Task H5_APhoneNumberLinkInTheWebPageOpensTheDialerNotThePage()
        {
            var host = await Phone.LogInAsync();
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/portal")));
            var web = (await host.WaitFor<EmbeddedWebView>()).FindByName<WebView>("WebView");

            var tap = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = "tel:0800000002" }, "tel:0800000002");
            host.RunOnMainThread(() => ((IWebViewController)web).SendNavigating(tap));

            Assert.True(tap.Cancel);
            await Screen.Until(() => Launcher.Opened.Any(uri => uri.AbsoluteUri == "tel:0800000002"));
        }

        // H6: "call us" dials the client-care line in office hours, the rescue line after hours.
        [Fact]
        public async Task H6_CallUsFromTheLoginPageDialsCaltaZo()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;
            var opened = Launcher.Opened.Count;

            host.RunOnMainThread(() => login.CallCaltazo.Execute(null));

            var now = DateTime.Now.TimeOfDay;
            var expected = now >= TimeSpan.FromHours(8) && now <= TimeSpan.FromHours(18) ? "tel:0800000002" : "tel:0800000003";
            await Screen.Until(() => Launcher.Opened.Count > opened);
            Assert.Equal(expected, Launcher.Opened.Last().AbsoluteUri);
        }

        // H2: a server-driven flow runs step by step; a step's post may hand over to another flow, which carries on.
        [Fact]
        public async Task H2_AFlowHandsOverToTheFlowTheServerNamesAndCarriesOn()
        {
            var (host, chat) = await StartAContentsClaimFlow();

            await Click(host, chat, "GET STARTED", first: true);
            await Screen.Until(() => Screen.Texts(chat).Contains("We are sorry to hear about your loss. Let's get your claim started."));
            await Click(host, chat, "GET STARTED");
            await Screen.Until(() => Screen.Texts(chat).Contains("Let's capture the details."));
            await Click(host, chat, "CONTINUE");

            await Screen.Until(() => Screen.Texts(chat).Contains("Tell us about your loss."));
            Assert.Contains("POST data/app/generic-claim/generic_claim_intro/switch", host.Network.Requests);
            Assert.IsType<ChatView>(host.CurrentPage);
        }

        [Fact]
        public async Task H2_CancelAsksAreYouSureAndLeavesOnlyOnYes()
        {
            var (host, chat) = await StartAContentsClaimFlow();
            await Click(host, chat, "GET STARTED");
            await Screen.Until(() => Screen.Texts(chat).Contains("Tell us about your loss."));

            FormsPlatform.Answers.Enqueue(false);
            await Click(host, chat, "CANCEL");
            await Screen.Until(() => FormsPlatform.Dialogs.Any(d => d.Message == "Are you sure?"));
            Assert.IsType<ChatView>(host.CurrentPage);

            FormsPlatform.Answers.Enqueue(true);
            await Click(host, chat, "CANCEL");
            await host.WaitFor<SelectClaimView>();
            Assert.DoesNotContain(host.Network.Requests, r => r.StartsWith("POST data/app/generic-claim/generic_claim/"));
        }

        /// <summary>A claim for the household contents, from the "submit a claim" link: the claim's flow opens on its introduction.</summary>
        private static async Task<(MobileHost Host, ChatView Chat)> StartAContentsClaimFlow()
        {
            var host = await Phone.LogInAsync();
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/SubmitAClaim")));
            var claim = (SelectClaimViewModel)(await host.WaitFor<SelectClaimView>()).BindingContext;
            await Screen.Until(() => claim.RiskItems.Any());
            host.RunOnMainThread(() => claim.RiskItems.Single(item => item.RiskCode == "CON").TappedCommand.Execute(null));
            host.RunOnMainThread(() => claim.ContinueCommand.Execute(false));
            return (host, await host.WaitFor<ChatView>());
        }

        private static IEnumerable<T> All<T>(Element element)
        {
            foreach (var child in element.LogicalChildren.ToList())
            {
                if (child is T match)
                {
                    yield return match;
                }

                foreach (var inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>Taps the last (or first) button on the page with the given text, once it is there.</summary>
        private static async Task Click(MobileHost host, Page page, string text, bool first = false)
        {
            await Screen.Until(() => All<Button>(page).Any(button => button.Text == text));
            var buttons = All<Button>(page).Where(button => button.Text == text);
            host.RunOnMainThread(() => ((IButtonController)(first ? buttons.First() : buttons.Last())).SendClicked());
        }

        // The disc of Thandi's Corolla (OT10000017/1) as its PDF417 barcode reads.
        private const string CorollaDisc = "%MVL1CC%0129%4025T0GM%1%4025T0GM0A1P%CA123456%RHD123X%Sedan (closed top)%TOYOTA%COROLLA%White / Wit%AHTBB3QE600012345%1NZ4471239%2025-06-30%";

        // H3: scan the licence disc at the start of a vehicle inspection: the photo's barcode is read by the server.
        [Fact]
        public async Task H3_ScanningTheLicenceDiscReadsTheVehicleFromItsBarcode()
        {
            var host = await Phone.LogInAsync();
            var scan = await StartVehicleInspection(host);

            var success = (SuccessViewModel)(await TakePicture<SuccessView>(host, () => scan.ScanLicenceDiskCommand.Execute(null), LicenceDiscPhoto(CorollaDisc))).BindingContext;

            Assert.Equal("Scan completed", success.Heading);
            Assert.Equal("All your vehicle details have been successfully captured from your license disc.", success.Message);
            Assert.Contains(host.Network.Requests, r => r.Contains("barcode-scanner/scan-and-validate"));
        }

        [Fact]
        public async Task H3_APhotoWithNoReadableBarcodeShowsScanningFailed()
        {
            var host = await Phone.LogInAsync();
            var scan = await StartVehicleInspection(host);

            var error = (ErrorViewModel)(await TakePicture<ErrorView>(host, () => scan.ScanLicenceDiskCommand.Execute(null), Photo())).BindingContext;

            Assert.Equal("Scanning failed", error.Heading);
        }

        // H4: a vehicle inspection, from the deep link to the submitted inspection with its photos.
        [Fact]
        public async Task H4_AVehicleInspectionIsSubmittedWithTheDiscOdometerAndPhotos()
        {
            var host = await Phone.LogInAsync();
            var scan = await StartVehicleInspection(host);
            var scanned = (SuccessViewModel)(await TakePicture<SuccessView>(host, () => scan.ScanLicenceDiskCommand.Execute(null), LicenceDiscPhoto(CorollaDisc))).BindingContext;
            host.RunOnMainThread(() => scanned.ContinueCommand.Execute(null));

            var odometer = (AddOdometerReadingViewModel)(await host.WaitFor<AddOdometerReadingView>()).BindingContext;
            odometer.OdometerReading = 84210;
            await TakePicture<AddOdometerReadingView>(host, () => odometer.TakePhotoCommand.Execute(null), Photo());
            await Screen.Until(() => odometer.ImageSource != null);
            host.RunOnMainThread(() => odometer.ContinueCommand.Execute(null));

            var views = (AddVehicleViewPicturesViewModel)(await host.WaitFor<AddVehicleViewPicturesView>()).BindingContext;
            Assert.Equal(new[] { "Front", "Back", "Left side", "Right side" }, views.Pictures.Select(p => p.Label));
            foreach (var picture in views.Pictures.ToList())
            {
                await TakePicture<AddVehicleViewPicturesView>(host, () => views.TakePhotoCommand.Execute(picture), Photo());
                await Screen.Until(() => picture.Photo != null);
            }
            host.RunOnMainThread(() => views.ContinueCommand.Execute(null));

            var summary = (VehicleSummaryViewModel)(await host.WaitFor<VehicleSummaryView>()).BindingContext;
            Assert.Equal("CA123456", summary.VehicleRegistration);
            host.RunOnMainThread(() => summary.SubmitCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>(20)).BindingContext;
            await Screen.Until(() => done.Heading == "Vehicle inspection completed");
            var thandi = host.Network.FindClient("8503125123088");
            var inspection = Assert.Single(thandi["Inspections"]);
            Assert.Equal("84210", (string)inspection["OdometerReading"]);
            Assert.Equal("CA123456", (string)inspection["RegistrationNumber"]);
            Assert.Equal(5, thandi["Documents"].Count());
            Assert.Empty(thandi["PendingInspections"]);
        }

        [Fact]
        public async Task H4_TheOdometerStepNeedsAReading()
        {
            var host = await Phone.LogInAsync();
            var scan = await StartVehicleInspection(host);
            var scanned = (SuccessViewModel)(await TakePicture<SuccessView>(host, () => scan.ScanLicenceDiskCommand.Execute(null), LicenceDiscPhoto(CorollaDisc))).BindingContext;
            host.RunOnMainThread(() => scanned.ContinueCommand.Execute(null));
            var odometer = (AddOdometerReadingViewModel)(await host.WaitFor<AddOdometerReadingView>()).BindingContext;

            host.RunOnMainThread(() => odometer.ContinueCommand.Execute(null));

            await Screen.Until(() => odometer.Errors[nameof(odometer.OdometerReading)] == "An odometer reading is required.");
            Assert.IsType<AddOdometerReadingView>(host.CurrentPage);
        }

        private static async Task<ScanLicenceDiskViewModel> StartVehicleInspection(MobileHost host)
        {
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/VehicleInspection")));
            var landing = (VehicleInspectionLandingPageViewModel)(await host.WaitFor<VehicleInspectionLandingPageView>()).BindingContext;
            host.RunOnMainThread(() => landing.StartVehicleInspectionCommand.Execute(null));
            var scan = (ScanLicenceDiskViewModel)(await host.WaitFor<ScanLicenceDiskView>()).BindingContext;
            await Screen.Until(() => scan.SelectedVehicle != null);
            return scan;
        }

        private static byte[] LicenceDiscPhoto(string text)
        {
            var writer = new BarcodeWriterPixelData { Format = BarcodeFormat.PDF_417, Options = { Width = 600, Height = 240, Margin = 10 } };
            var pixels = writer.Write(text);
            using (var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888)))
            {
                System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
                return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
            }
        }

        private static async Task<MobileHost> LogInAsSmartDriveDriver()
        {
            // Thandi joined SmartDrive on an earlier phone: the server says so at log-in.
            var host = MobileHost.StartOnNewPhone("0821234567");
            host.Network.FindClient("8503125123088")["SmartDriveRegistered"] = true;
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;
            login.IdentityNumber = "8503125123088";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            var otp = (OTPGenericViewModel)(await host.WaitFor<OTPGenericView>()).BindingContext;
            await Screen.Until(() => !string.IsNullOrEmpty(otp.Pin));
            host.RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));

            var biometrics = (BiometricPromptViewModel)(await host.WaitFor<BiometricPromptView>()).BindingContext;
            host.RunOnMainThread(() => biometrics.NotNowCommand.Execute(null));
            host.RunOnMainThread(() => biometrics.ContinueCommand.Execute(null));
            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            host.RunOnMainThread(() => done.ContinueCommand.Execute(null));
            await host.WaitFor<HomeView>(20);
            return host;
        }
    }
}
