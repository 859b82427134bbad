using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.BarcodeScanner;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Assist.Sales;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.ClientFinincialSummary;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.Dashboard.Details;
using CaltaZo.Mobile.Features.Client.Dashboard.Widgets;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.FaceToFace;
using CaltaZo.Mobile.Features.Client.MessageCenter;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Host;
using CaltaZo.Mobile.Services.Api.Policy;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace CaltaZo.Mobile.Tests
{
    // Section B: the home tabs and the dashboard.
    public class JobsBTests
    {
        private static async Task<(MobileHost Host, DashboardView Page, DashboardViewModel Dashboard)> OpenDashboardAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var host = await Phone.LogInAsync(idNumber, phoneNumber);
            var home = await host.WaitFor<HomeView>();
            var page = home.Children.OfType<DashboardView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = page);
            var dashboard = (DashboardViewModel)page.BindingContext;
            await Screen.Until(() => dashboard.Cards.Any());
            return (host, page, dashboard);
        }

        private static RiskViewModel Risk(DashboardViewModel dashboard, string description) =>
            dashboard.Cards.OfType<ProductCardViewModel>().SelectMany(card => card.Risks).Single(risk => risk.Description == description);

        private static IEnumerable<T> All<T>(Element element) =>
            element.LogicalChildren.SelectMany(child => (child is T match ? new[] { match } : new T[0]).Concat(All<T>(child)));

        /// <summary>Taps the last button on the page with the given text, once it is there.</summary>
        private static async Task Click(MobileHost host, Page page, string text)
        {
            await Screen.Until(() => All<Button>(page).Any(button => button.Text == text));
            host.RunOnMainThread(() => ((IButtonController)All<Button>(page).Last(button => button.Text == text)).SendClicked());
        }

        /// <summary>Taps the car's card on the dashboard and waits for its details.</summary>
        private static async Task<(VehicleDetailsView Page, VehicleDetailsViewModel Vehicle)> OpenTheCarAsync(MobileHost host, DashboardViewModel dashboard)
        {
            host.RunOnMainThread(() => Risk(dashboard, "2019 Toyota Corolla 1.6").GoToDetailsCommand.Execute(null));
            var page = await host.WaitFor<VehicleDetailsView>();
            var vehicle = (VehicleDetailsViewModel)page.BindingContext;
            await Screen.Until(() => vehicle.RegistrationNumber != null);
            return (page, vehicle);
        }

        /// <summary>A photo of a PDF417 barcode holding the text, as the camera would give it.</summary>
        private static byte[] Pdf417(string text)
        {
            var pixels = new BarcodeWriterPixelData { Format = BarcodeFormat.PDF_417, Options = { Width = 600, Height = 200, Margin = 10 } }.Write(text);
            using var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888));
            System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
            return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        }

        /// <summary>Opens the car's update page and scans a PDF417 barcode holding the text there.</summary>
        private static async Task<(MobileHost Host, UpdateVehicleDetailsViewModel Update)> ScanOnTheUpdatePageAsync(string text)
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            var (_, vehicle) = await OpenTheCarAsync(host, dashboard);
            host.RunOnMainThread(() => vehicle.UpdateDetailsCommand.Execute(null));
            var update = (UpdateVehicleDetailsViewModel)(await host.WaitFor<UpdateVehicleDetailsView>()).BindingContext;
            host.RunOnMainThread(() => update.ScanLicenseCommand.Execute(null));
            var scanner = await host.WaitFor<ScannerView>();
            Assert.NotNull(All<ZXingScannerView>(scanner).Single().ProcessFrame(Pdf417(text)));
            await host.WaitFor<UpdateVehicleDetailsView>();
            return (host, update);
        }

        // B1: see the dashboard of products and policies.
        [Fact]
        public async Task TheDashboardShowsThePolicyItsRisksAndTheNotifications()
        {
            var (host, page, dashboard) = await OpenDashboardAsync();

            await Screen.Until(() => Screen.Texts(page).Contains("Welcome back, Thandi"));
            var texts = Screen.Texts(page).ToList();
            Assert.Contains("OUTsurance Personal Policy", texts);
            Assert.Contains("OT10000017", texts);
            // The risk cards are a CollectionView, which only a renderer fills: read what it is bound to.
            var card = Assert.Single(dashboard.Cards.OfType<ProductCardViewModel>());
            Assert.Equal(new[] { "2019 Toyota Corolla 1.6", "12 Jacaranda Street, Parkhurst", "Household contents", "Bella" }, card.Risks.Select(risk => risk.Description));
        }

        // B2: view a risk's details.
        [Fact]
        public async Task TappingTheCarShowsItsCoverDetails()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();

            var (details, vehicle) = await OpenTheCarAsync(host, dashboard);

            Assert.Equal("CA 123-456", vehicle.RegistrationNumber);
            var texts = Screen.Texts(details).ToList();
            Assert.Contains("CA 123-456", texts);
            Assert.Contains("Comprehensive", texts);
        }

        [Fact]
        public async Task TappingTheContentsShowsTheirSecurityDevices()
        {
            var (host, _, dashboard) = await OpenDashboardAsync("9007250124084", "0837654321");

            host.RunOnMainThread(() => Risk(dashboard, "Household contents").GoToDetailsCommand.Execute(null));

            var details = await host.WaitFor<ContentDetailsView>();
            await Screen.Until(() => Screen.Texts(details).Contains("Linked alarm"));
        }

        [Fact]
        public async Task RiskDetailsThatCannotBeLoadedShowTheErrorPage()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            ((JObject)host.Network.FindClient("8503125123088")["Risks"]).Remove("OT10000017/2");

            host.RunOnMainThread(() => Risk(dashboard, "12 Jacaranda Street, Parkhurst").GoToDetailsCommand.Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Your request could not be completed. Please try again.", error.Heading);
        }

        // B3: update the vehicle's registration, VIN and engine number.
        [Fact]
        public async Task ANewRegistrationNumberIsSavedAndShownOnTheVehicle()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            var (_, vehicle) = await OpenTheCarAsync(host, dashboard);
            host.RunOnMainThread(() => vehicle.UpdateDetailsCommand.Execute(null));
            var update = (UpdateVehicleDetailsViewModel)(await host.WaitFor<UpdateVehicleDetailsView>()).BindingContext;
            Assert.Equal("CA 123-456", update.LicenseNumber);

            update.LicenseNumber = "ca 987-654";
            host.RunOnMainThread(() => update.UpdateDetailsCommand.Execute(null));

            var details = await host.WaitFor<VehicleDetailsView>();
            Assert.Equal("CA 987-654", (string)host.Network.FindClient("8503125123088")["Risks"]["OT10000017/1"]["RegistrationNumber"]);
            await Screen.Until(() => Screen.Texts(details).Contains("CA 987-654"));
        }

        [Fact]
        public async Task ScanningTheLicenceDiscFillsTheRegistrationVinAndEngineNumber()
        {
            var (_, update) = await ScanOnTheUpdatePageAsync("%MVL1CC47%0155%4025T0RK%1%40250481MXRK%CA987654%Motor vehicle / Motorvoertuig%Sedan / Sedan%TOYOTA%COROLLA%White / Wit%AHTBB3QE600098765%1NZ4479876%2027-03-31%");

            await Screen.Until(() => update.LicenseNumber != "CA 123-456");
            Assert.Equal(new[] { "CA987654", "AHTBB3QE600098765", "1NZ4479876" }, new[] { update.LicenseNumber, update.ChassisNumber, update.EngineNumber });
        }

        [Fact]
        public async Task ABarcodeThatIsNotALicenceDiscLeavesNoRegistrationToSave()
        {
            var (host, update) = await ScanOnTheUpdatePageAsync("not a licence disc");
            await Screen.Until(() => update.ChassisNumber == "");

            host.RunOnMainThread(() => update.UpdateDetailsCommand.Execute(null));

            await Screen.Until(() => update.Errors[nameof(update.LicenseNumber)] == "A registration number is required.");
            Assert.DoesNotContain(host.Network.Requests, request => request.StartsWith("POST policy/vehicles/update"));
            Assert.Equal("CA 123-456", (string)host.Network.FindClient("8503125123088")["Risks"]["OT10000017/1"]["RegistrationNumber"]);
        }

        [Fact]
        public async Task AVehicleThatCannotBeLoadedOnTheUpdatePageShowsTheErrorPage()
        {
            var (host, _, _) = await OpenDashboardAsync();
            var home = await host.WaitFor<HomeView>();
            var menu = home.Children.OfType<MenuView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = menu);
            var items = (MenuViewModel)menu.BindingContext;
            await Screen.Until(() => items.Items?.Any(item => item.Text == "Make a change") == true);
            host.RunOnMainThread(() => items.Items.Single(item => item.Text == "Make a change").Command.Execute(null));
            var hub = (MakeAChangeDashboardViewModel)(await host.WaitFor<MakeAChangeDashboardView>()).BindingContext;
            ((JObject)host.Network.FindClient("8503125123088")["Risks"]).Remove("OT10000017/1");

            host.RunOnMainThread(() => ((System.Windows.Input.ICommand)hub.ChangeVehicleDetailsCommand).Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Something went wrong on our system.", error.Message);
        }

        // B4: update a pet's microchip number.
        [Fact]
        public async Task ANewMicrochipNumberIsSavedAndTheNextPaymentsShown()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            host.RunOnMainThread(() => Risk(dashboard, "Bella").GoToDetailsCommand.Execute(null));
            var pet = (PetDetailsViewModel)(await host.WaitFor<PetDetailsView>()).BindingContext;
            await Screen.Until(() => pet.Information?.Microchip != null);
            host.RunOnMainThread(() => pet.EditMicrochipNumberCommand.Execute(null));
            var update = (UpdatePetDetailsViewModel)(await host.WaitFor<UpdatePetDetailsView>()).BindingContext;
            Assert.Equal("Bella", update.PetName);

            update.MicrochipNumber = "985112004999999";
            host.RunOnMainThread(() => update.UpdatePetDetailsCommand.Execute(null));

            var success = (PremiumReRateSuccessViewModel)(await host.WaitFor<PremiumReRateSuccessView>()).BindingContext;
            Assert.Equal("Success!", success.Heading);
            Assert.Equal("985112004999999", (string)host.Network.FindClient("8503125123088")["Risks"]["OT10000017/4"]["Microchip"]);
        }

        [Fact]
        public async Task AFirstMicrochipNumberForAPetWithNoneIsSavedAndTheNextPaymentsShown()
        {
            var (host, _, dashboard) = await OpenDashboardAsync("9007250124084", "0837654321");
            host.RunOnMainThread(() => Risk(dashboard, "Max").GoToDetailsCommand.Execute(null));
            var pet = (PetDetailsViewModel)(await host.WaitFor<PetDetailsView>()).BindingContext;
            await Screen.Until(() => pet.Information != null);
            host.RunOnMainThread(() => pet.EditMicrochipNumberCommand.Execute(null));
            var update = (UpdatePetDetailsViewModel)(await host.WaitFor<UpdatePetDetailsView>()).BindingContext;
            Assert.Null(update.MicrochipNumber);

            update.MicrochipNumber = "900164000123456";
            host.RunOnMainThread(() => update.UpdatePetDetailsCommand.Execute(null));

            var success = (PremiumReRateSuccessViewModel)(await host.WaitFor<PremiumReRateSuccessView>()).BindingContext;
            Assert.Equal("Success!", success.Heading);
            Assert.Equal("900164000123456", (string)host.Network.FindClient("9007250124084")["Risks"]["OT10000025/4"]["Microchip"]);
        }

        [Fact]
        public async Task AMicrochipNumberWithSymbolsIsRefused()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            host.RunOnMainThread(() => Risk(dashboard, "Bella").GoToDetailsCommand.Execute(null));
            var pet = (PetDetailsViewModel)(await host.WaitFor<PetDetailsView>()).BindingContext;
            await Screen.Until(() => pet.Information?.Microchip != null);
            host.RunOnMainThread(() => pet.EditMicrochipNumberCommand.Execute(null));
            var update = (UpdatePetDetailsViewModel)(await host.WaitFor<UpdatePetDetailsView>()).BindingContext;

            update.MicrochipNumber = "9851-1200#";
            host.RunOnMainThread(() => update.UpdatePetDetailsCommand.Execute(null));

            await Screen.Until(() => update.Errors[nameof(update.MicrochipNumber)] == "Microchip number must be alpha-numeric");
            Assert.IsType<UpdatePetDetailsView>(host.CurrentPage);
            Assert.Equal("985112004578901", (string)host.Network.FindClient("8503125123088")["Risks"]["OT10000017/4"]["Microchip"]);
        }
        /// <summary>The car's cover starts in ten days; the person opens the car and starts the change of its start date.</summary>
        private static async Task<(MobileHost Host, ChatView Chat, JToken Car)> ChangeTheCarsStartDateAsync()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            var car = host.Network.FindClient("8503125123088")["PolicyInformation"]["Policies"][0]["Products"][0]["Risks"][0];
            car["IsUpcomingRisk"] = true;
            car["RiskStart"] = DateTime.Today.AddDays(10).ToString("s");
            await App.AppContainer.Resolve<PolicyService>().RefreshPolicyInformation();
            await Screen.Until(() => Risk(dashboard, "2019 Toyota Corolla 1.6").ShowRiskStartDate);
            var (_, vehicle) = await OpenTheCarAsync(host, dashboard);
            Assert.True(vehicle.ShowRiskStartDate);

            host.RunOnMainThread(() => vehicle.ChangeRiskStartDateCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Click(host, chat, "GET STARTED");
            await Screen.Until(() => All<DatePicker>(chat).Any());
            return (host, chat, car);
        }

        // B5: change the start date of cover that has not started yet.
        [Fact]
        public async Task ANewStartDateForUpcomingCoverIsSavedAndTheConfirmationOffered()
        {
            var (host, chat, car) = await ChangeTheCarsStartDateAsync();

            All<DatePicker>(chat).Last().Date = DateTime.Today.AddDays(20);
            await Click(host, chat, "CONTINUE");
            await Click(host, chat, "REQUEST CONFIRMATION");

            var documents = (RequestDocumentsViewModel)(await host.WaitFor<RequestDocumentsView>()).BindingContext;
            Assert.Equal(DateTime.Today.AddDays(20).ToString("s"), (string)car["RiskStart"]);
            Assert.Equal("CONFIRMCOVER", documents.SelectedDocumentType?.Key);
        }

        // B6: buy a motor warranty on the insurer's sales pages.
        [Fact]
        public async Task TheMotorWarrantyQuoteOpensAndAnAcceptedWarrantyReturnsToTheDashboard()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            var quote = "https://sales.insurer.example/motor-warranty/quote/OT10000017-1";
            host.Network.FindClient("8503125123088")["Risks"]["OT10000017/1"]["ExtraCoverQuotes"]["MotorWarrantyQuoteUrl"] = quote;
            var (_, vehicle) = await OpenTheCarAsync(host, dashboard);
            Assert.True(vehicle.ShowMotorWarranty);

            host.RunOnMainThread(() => vehicle.SubmitMotorWarrantyCommand.Execute(null));
            var sales = await host.WaitFor<SalesEmbeddedView>();
            var web = All<WebView>(sales).Single();
            Assert.Equal(quote, ((UrlWebViewSource)web.Source).Url);
            var policyReads = host.Network.Requests.Count(request => request == "GET policy");

            // The person accepts the warranty; the sales site then sends the browser to its acceptance page.
            host.RunOnMainThread(() => ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, "https://sales.insurer.example/motor-warranty/mw-successful-acceptance")));

            await host.WaitFor<DashboardView>();
            Assert.IsNotType<SalesEmbeddedView>(host.CurrentPage);
            Assert.True(host.Network.Requests.Count(request => request == "GET policy") > policyReads);
        }
        // B7: manage a CaltaZo Life policy in the insurer's portal.
        [Fact]
        public async Task ManageMyLifePolicyOpensThePortalOnTheLifePolicyWithTheSession()
        {
            var (host, _, dashboard) = await OpenDashboardAsync();
            ((JArray)host.Network.FindClient("8503125123088")["PolicyInformation"]["Policies"][0]["Products"]).Add(JObject.Parse(
                "{'ProductKey':'LIF','Description':'CaltaZo Life','Premium':350.0,'PaymentFrequency':0,'InsuranceType':1,'ProductStatus':'Active'," +
                "'Risks':[{'RiskKey':'5','RiskCode':'F2F','Description':'Life cover','RiskType':12,'RiskPremium':350.0}]}"));
            await App.AppContainer.Resolve<PolicyService>().RefreshPolicyInformation();
            await Screen.Until(() => dashboard.Cards.OfType<ProductCardViewModel>().Any(card => card.InsuranceType == InsuranceType.Life));

            var life = dashboard.Cards.OfType<ProductCardViewModel>().Single(card => card.InsuranceType == InsuranceType.Life);
            host.RunOnMainThread(() => ((System.Windows.Input.ICommand)life.FaceToFaceRisk.ManageMyPolicyCommand).Execute(null));

            var portal = (EmbeddedDeviceLinkingViewModel)(await host.WaitFor<EmbeddedDeviceLinkingView>()).BindingContext;
            await Screen.Until(() => portal.Cookies != null);
            Assert.StartsWith(AppSettings.PortalBaseUrl, portal.EmbeddedUrl);
            var cookies = portal.Cookies.GetCookies(new Uri(AppSettings.PortalBaseUrl));
            Assert.Equal("caltazo-life/OT10000017", cookies["feature"].Value);
            Assert.False(string.IsNullOrEmpty(cookies["response"].Value));
        }

        /// <summary>A message-centre link arrives; the person opens the message with the given title.</summary>
        private static async Task<(MobileHost Host, MessageDetailView Message)> OpenTheMessageAsync(string title)
        {
            var (host, _, _) = await OpenDashboardAsync();
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/MessageCenter")));

            var centre = await host.WaitFor<MessageCenterView>();
            var cards = All<ListView>(centre).Single().ItemsSource.Cast<MessageCenterCard>().ToList();
            Assert.Equal(new[] { "Welcome to the app", "Going away?" }, cards.Select(card => card.Title));
            host.RunOnMainThread(() => ((MessageCenterViewModel)centre.BindingContext).NavigateToDetailViewCommand.Execute(cards.Single(card => card.Title == title)));
            return (host, await host.WaitFor<MessageDetailView>());
        }

        // B8: read the message centre and follow a message's button.
        [Fact]
        public async Task AMessageCentreLinkOpensTheMessagesAndAMessagesButtonFollowsItsLink()
        {
            var (host, message) = await OpenTheMessageAsync("Welcome to the app");
            Assert.Contains("See your policies, claim and get help in one place.", Screen.Texts(message));

            host.RunOnMainThread(() => ((MessageDetailViewModel)message.BindingContext).DeeplinkCommand.Execute(null));

            await Screen.Until(() => host.CurrentPage is DashboardView);
        }

        [Fact]
        public async Task ALinkWithCampaignDetailsIsCountedAsOneDeepLinkStart()
        {
            var (host, _, _) = await OpenDashboardAsync();
            var firebase = (DeviceFirebaseAnalyticsService)App.AppContainer.Resolve(typeof(Services.Analytics.IFirebaseAnalyticsService));
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new Uri("https://go.insurer.example/MessageCenter?utm_source=sms&utm_campaign=winter")));

            await host.WaitFor<MessageCenterView>();
            Assert.Single(firebase.Sent, sent => sent == "event app_deeplink_startup");
            Assert.Single(firebase.Sent, sent => sent == "campaign");
        }

        [Fact]
        public async Task AMessageWhoseShortLinkIsUnknownOpensTheWebsiteInTheBrowser()
        {
            var (host, message) = await OpenTheMessageAsync("Going away?");

            host.RunOnMainThread(() => ((MessageDetailViewModel)message.BindingContext).DeeplinkCommand.Execute(null));

            await Screen.Until(() => Xamarin.Essentials.Browser.Opened.Any(opened => opened.Uri.AbsoluteUri == AppSettings.BaseCaltazoWebsiteUri + "holiday-offer"));
            Assert.Contains(host.Network.Requests, request => request.EndsWith("/holiday-offer"));
        }

        // B9: pay a missed premium online.
        [Fact]
        public async Task AMissedPaymentIsPaidOnTheCardPaymentPageFromTheDashboardNotice()
        {
            var (host, _, dashboard) = await OpenDashboardAsync("9007250124084", "0837654321");
            await Screen.Until(() => dashboard.Notifications.Any(notice => notice.Title == "You missed a payment"));
            host.RunOnMainThread(() => dashboard.Notifications.Single(notice => notice.Title == "You missed a payment").PrimaryButtonCommand.Execute(null));

            var missed = (MissedPaymentsViewModel)(await host.WaitFor<MissedPaymentsView>()).BindingContext;
            await Screen.Until(() => missed.MissedPayments?.Count > 0);
            host.RunOnMainThread(() => missed.MakePaymentCommand.Execute(missed.MissedPayments.Single(payment => payment.PolicyNumber == "OT10000025")));
            var platforms = (PaymentPlatformSelectionViewModel)(await host.WaitFor<PaymentPlatformSelectionView>()).BindingContext;
            host.RunOnMainThread(() => platforms.PaymentSelectedCommand.Execute(platforms.PaymentOptions.Single()));

            var payment = await host.WaitFor<EmbeddedWebView>();
            var web = All<WebView>(payment).Single();
            Assert.Equal("https://payments.insurer.example/pay/OT10000025/ACB2025", ((UrlWebViewSource)web.Source).Url);
            // The person pays by card; the payment site then sends the browser to its success page.
            host.RunOnMainThread(() => ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, "https://payments.insurer.example/processing-payment/success")));

            await host.WaitFor<FeedbackView>();
            Assert.True(missed.PaymentComplete);
        }

        [Fact]
        public async Task AMissedPaymentNoticeShowsBesideAMarketingCardThatHasNoKey()
        {
            var host = MobileHost.StartOnNewPhone("0837654321");
            App.AppContainer.Resolve<ContentCards>().Dashboard.Add(new Services.Api.Notifications.Models.UserNotification { NotificationStyle = Services.Api.Notifications.Enums.NotificationStyle.DynamicContent, Title = "Refer a friend" });
            await host.LogInWithIdNumberAsync("9007250124084");
            var home = await host.WaitFor<HomeView>();
            var dashboard = (DashboardViewModel)home.Children.OfType<DashboardView>().Single().BindingContext;

            await Screen.Until(() => dashboard.Notifications.Any(notice => notice.Title == "You missed a payment"));
            Assert.Contains(dashboard.Notifications, notice => notice.Title == "Refer a friend");
        }
    }
}
