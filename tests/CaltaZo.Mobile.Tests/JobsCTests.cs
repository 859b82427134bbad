using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls.Calendar;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.Life;
using CaltaZo.Mobile.Features.Client.OOTH;
using CaltaZo.Mobile.Features.Client.OUTthere;
using CaltaZo.Mobile.Features.Client.Quotes;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Client.SytaNex;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Features.Settings;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Host;
using CaltaZo.Mobile.Services.Settings;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // Section C: the jobs of the menu tab.
    public class JobsCTests
    {
        private static async Task<(MobileHost Host, MenuViewModel Menu)> OpenMenuAsync()
        {
            var host = await Phone.LogInAsync();
            var home = await host.WaitFor<HomeView>();
            var menu = home.Children.OfType<MenuView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = menu);
            await host.WaitFor<MenuView>();
            return (host, (MenuViewModel)menu.BindingContext);
        }

        private static void Tap(MobileHost host, MenuViewModel menu, string text) =>
            host.RunOnMainThread(() => menu.Items.Concat(menu.SecondaryItems).Single(item => item.Text == text).Command.Execute(null));

        // C1: get a policy document e-mailed.
        [Fact]
        public async Task GetADocumentEmailsThePolicyScheduleToTheRecipient()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Get a document");
            var documents = (RequestDocumentsViewModel)(await host.WaitFor<RequestDocumentsView>()).BindingContext;

            documents.SelectedPolicy ??= documents.PolicySource.First();
            documents.SelectedDocumentType = documents.DocumentTypeSource.Single(document => document.Key == "FAC");
            documents.SelectedProduct ??= documents.ProductSource.First();
            documents.Recipients[0].EmailAddress = "thandi@example.com";
            host.RunOnMainThread(() => documents.SubmitRequestCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Your document is on its way!", done.Heading);
            Assert.Contains(host.Network.Outbox, message => message.To == "thandi@example.com" && message.Text.Contains(documents.SelectedPolicy.Key));
        }

        [Fact]
        public async Task GetADocumentWithoutAnEmailAddressSendsNothing()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Get a document");
            var documents = (RequestDocumentsViewModel)(await host.WaitFor<RequestDocumentsView>()).BindingContext;
            documents.SelectedPolicy ??= documents.PolicySource.First();
            documents.SelectedDocumentType = documents.DocumentTypeSource.Single(document => document.Key == "FAC");
            documents.SelectedProduct ??= documents.ProductSource.First();

            host.RunOnMainThread(() => documents.SubmitRequestCommand.Execute(null));

            await Screen.Until(() => documents.Recipients[0].Errors[nameof(Recipient.EmailAddress)] == "An email address is required");
            Assert.IsType<RequestDocumentsView>(host.CurrentPage);
            Assert.DoesNotContain(host.Network.Requests, request => request.Contains("sendclientdocumentation"));
        }

        // C2: ask for a quote; a consultant calls back.
        [Fact]
        public async Task GetAQuoteForCarAndHomeSendsALead()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Get a quote");
            var select = (SelectQuoteViewModel)(await host.WaitFor<SelectQuoteView>()).BindingContext;
            host.RunOnMainThread(() => select.Items.Single(item => item.Text == "Car and Home").TappedCommand.Execute(null));
            host.RunOnMainThread(() => select.ContinueCommand.Execute(null));

            var quote = (QuoteMeViewModel)(await host.WaitFor<QuoteMeView>()).BindingContext;
            Assert.True(quote.CarAndHomeSelected);
            host.RunOnMainThread(() => quote.SubmitRequestCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            var lead = ((JArray)host.Network.Store["leads"]).Last();
            Assert.Equal("quote", (string)lead["Kind"]);
            Assert.Equal("Thandi", (string)lead["Request"]["FirstName"]);
            Assert.Equal((string)lead["MessageNumber"], done.ReferenceNumber);
        }

        [Fact]
        public async Task GetAQuoteWithoutChoosingATypeStaysOnThePage()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Get a quote");
            var select = (SelectQuoteViewModel)(await host.WaitFor<SelectQuoteView>()).BindingContext;

            host.RunOnMainThread(() => select.ContinueCommand.Execute(null));

            await Screen.Until(() => select.Errors[nameof(select.SelectedItem)] == "Please select a quote type");
            Assert.IsType<SelectQuoteView>(host.CurrentPage);
        }

        [Fact]
        public async Task APhoneNumberLinkInThePetQuoteOpensTheDialerOnceNotThePage()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Get a quote");
            var select = (SelectQuoteViewModel)(await host.WaitFor<SelectQuoteView>()).BindingContext;
            host.RunOnMainThread(() => select.Items.Single(item => item.Text == "Pet").TappedCommand.Execute(null));
            host.RunOnMainThread(() => select.ContinueCommand.Execute(null));
            var web = (await host.WaitFor<EmbeddedPetQuoteView>()).FindByName<WebView>("OUTView");
            var opened = Xamarin.Essentials.Launcher.Opened.Count;

            var tap = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = "tel:0800000002" }, "tel:0800000002");
            host.RunOnMainThread(() => ((IWebViewController)web).SendNavigating(tap));

            Assert.True(tap.Cancel);
            Assert.Equal(new[] { "tel:0800000002" }, Xamarin.Essentials.Launcher.Opened.Skip(opened).Select(uri => uri.AbsoluteUri));
        }

        // C3: the life cover calculator, opened by its link.
        [Fact]
        public async Task LifeQuoteLinkCalculatesAnIndicativePremiumAndSendsALead()
        {
            var (host, life) = await OpenLifeQuoteAsync();
            life.Age = "35";

            host.RunOnMainThread(() => life.LifeQuoteRequestCommand.Execute(null));

            var confirmation = (LifeQuoteConfirmationViewModel)(await host.WaitFor<LifeQuoteConfirmationView>()).BindingContext;
            Assert.Contains("260", confirmation.MonthlyPremium);
            var lead = ((JArray)host.Network.Store["leads"]).Last();
            Assert.Equal("quote", (string)lead["Kind"]);
            Assert.Equal("Life", (string)lead["Request"]["Products"][0]);
        }

        [Fact]
        public async Task LifeQuoteForAnAgeOutsideTheRangeAsksNothing()
        {
            var (host, life) = await OpenLifeQuoteAsync();
            life.Age = "70";

            host.RunOnMainThread(() => life.LifeQuoteRequestCommand.Execute(null));

            await Screen.Until(() => life.Errors[nameof(life.Age)] == "Please enter a valid age between 18 - 64 years");
            Assert.DoesNotContain(host.Network.Requests, request => request.Contains("premiumcalc") || request.Contains("leads/quote"));
        }

        private static async Task<(MobileHost Host, LifeQuoteViewModel Life)> OpenLifeQuoteAsync()
        {
            var host = await Phone.LogInAsync();
            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new System.Uri("https://go.insurer.example/LifeQuote")));
            var life = (LifeQuoteViewModel)(await host.WaitFor<LifeQuoteView>()).BindingContext;
            life.AnnualIncome = "400000";
            life.Height = "175";
            life.Weight = "75";
            life.LifeCoverAmount = "1000000";
            life.SelectedGender = life.GenderSource.First(gender => gender.Key.StartsWith("M"));
            life.SelectedEducation = life.EducationSource.First();
            return (host, life);
        }

        // C4: insure a new item (out and about): category, item, quote, accept.
        [Fact]
        public async Task InsureANewItemAddsTheQuotedItemToThePolicy()
        {
            var (host, menu) = await OpenMenuAsync();
            var item = await OpenAddAnItemAsync(host, menu);
            item.ItemModel = "ThinkPad X1";
            item.SumOUTsured = "25000";
            host.RunOnMainThread(() => item.SubmitCommand.Execute(null));

            var quote = (QuoteViewModel)(await host.WaitFor<QuoteView>()).BindingContext;
            Assert.Equal(25m, decimal.Parse(new string(quote.Premium.Where(char.IsDigit).ToArray())) / 100m);
            host.RunOnMainThread(() => quote.AcceptCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Thank you!", done.Heading);
            var risks = host.Network.FindClient("8503125123088")["PolicyInformation"]["Policies"][0]["Products"][0]["Risks"];
            Assert.Contains(risks, risk => ((string)risk["Description"]).Contains("ThinkPad X1"));
        }

        [Fact]
        public async Task InsureANewItemBelowTheLeastAmountAsksNoQuote()
        {
            var (host, menu) = await OpenMenuAsync();
            var item = await OpenAddAnItemAsync(host, menu);
            item.ItemModel = "ThinkPad X1";
            item.SumOUTsured = "500";

            host.RunOnMainThread(() => item.SubmitCommand.Execute(null));

            await Screen.Until(() => item.Errors[nameof(item.SumOUTsured)] == "Please enter an amount between R1500 and R999999");
            Assert.DoesNotContain(host.Network.Requests, request => request.Contains("risks/oth/quote"));
        }

        private static async Task<AddAnItemViewModel> OpenAddAnItemAsync(MobileHost host, MenuViewModel menu)
        {
            Tap(host, menu, "Insure a new item");
            var categories = (CategoryViewModel)(await host.WaitFor<CategoryView>()).BindingContext;
            await Screen.Until(() => categories.CategoryInformation.Any());
            host.RunOnMainThread(() => categories.HandleSelectedItemCommand.Execute(categories.CategoryInformation.SelectMany(group => group).Single(category => category.Description == "Electronics")));
            var subcategories = (SubcategoryViewModel)(await host.WaitFor<SubcategoryView>()).BindingContext;
            host.RunOnMainThread(() => subcategories.HandleSelectedItemCommand.Execute(subcategories.SubcategoryInformation.Single(subcategory => subcategory.Description == "Laptop")));
            return (AddAnItemViewModel)(await host.WaitFor<AddAnItemView>()).BindingContext;
        }

        // C5: buy OUTthere cover again from the dashboard card of Johan's cancelled cover. Payment is on the
        // payment provider's site, which cannot be reached here: the cover is bought and waits unpaid.
        [Fact]
        public async Task OUTthereCoverIsBoughtFromTheDashboardCardAndWaitsForPayment()
        {
            var (host, cover) = await OpenGetCoverAsync();
            cover.CoverAmountValue = 10;
            cover.CoverDaysValue = 7;
            Assert.Equal("R 390.00", cover.CoverTotal);
            host.RunOnMainThread(() => cover.WhatAmICoveredForCommand.Execute(null));
            var perils = await host.WaitFor<WhatAmICoveredForView>();
            Assert.Contains("R 1,000,000.00", Screen.Texts(perils));
            host.RunOnMainThread(() => ((WhatAmICoveredForViewModel)perils.BindingContext).GetCoveredCommand.Execute(null));

            var adventure = (AboutYourAdventureViewModel)(await host.WaitFor<AboutYourAdventureView>()).BindingContext;
            var photo = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            Plugin.Media.CrossMedia.Queued.Enqueue(new Plugin.Media.Abstractions.MediaFile(photo));
            Plugin.Media.CrossMedia.Queued.Enqueue(new Plugin.Media.Abstractions.MediaFile(photo));
            host.RunOnMainThread(() => adventure.TakeFirstImageCommand.Execute(null));
            host.RunOnMainThread(() => adventure.TakeSecondImageCommand.Execute(null));
            host.RunOnMainThread(() => adventure.SelectedDateValidationCommand.Execute(new List<CalendarDate> { new CalendarDate(System.DateTime.Today.AddDays(3)) }));
            adventure.SelectedRelationship = adventure.Relationships.Single(relationship => relationship.Key == "SPO");
            host.RunOnMainThread(() => adventure.GoToBeneficiaryCommand.Execute(null));

            var beneficiary = (BeneficiaryViewModel)(await host.WaitFor<BeneficiaryView>()).BindingContext;
            beneficiary.Name = "Sipho";
            beneficiary.Surname = "Mokoena";
            beneficiary.MobileNumber = "0831112222";
            beneficiary.EmailAddress = "sipho@example.com";
            beneficiary.Birthdate = new System.DateTime(1987, 5, 1);
            host.RunOnMainThread(() => beneficiary.GoToConfirmationCommand.Execute(null));

            var summary = (PurchaseSummaryViewModel)(await host.WaitFor<PurchaseSummaryView>()).BindingContext;
            host.RunOnMainThread(() => summary.GetPolicyCodeCommand.Execute(null));
            var payment = (PayUViewModel)(await host.WaitFor<PayUView>()).BindingContext;
            Assert.False(string.IsNullOrEmpty(payment.URL));
            var bought = host.Network.FindClient("9007250124084")["PolicyInformation"]["OutThere"]["OutThereProducts"].Last();
            Assert.Equal(1000000m, (decimal)bought["CoverAmount"]);
            Assert.Equal("Sipho", (string)bought["BeneficiaryFirstName"]);

            host.RunOnMainThread(() => payment.GetPaymentStatusCommand.Execute(null));
            await host.WaitFor<RequestPendingView>();
        }

        [Fact]
        public async Task OUTthereCoverWithoutAStartDateGoesNoFurther()
        {
            var (host, cover) = await OpenGetCoverAsync();
            cover.CoverDaysValue = 7;
            host.RunOnMainThread(() => cover.AboutYourAdventureCommand.Execute(null));
            var adventure = (AboutYourAdventureViewModel)(await host.WaitFor<AboutYourAdventureView>()).BindingContext;
            adventure.SelectedRelationship = adventure.Relationships.First();

            host.RunOnMainThread(() => adventure.GoToBeneficiaryCommand.Execute(null));

            await Screen.Until(() => adventure.Errors[nameof(adventure.SelectedDates)] == "Please select a start date");
            Assert.IsType<AboutYourAdventureView>(host.CurrentPage);
            Assert.DoesNotContain(host.Network.Requests, request => request.Contains("validatedates") || request.Contains("days-validation"));
        }

        private static async Task<(MobileHost Host, GetCoverViewModel Cover)> OpenGetCoverAsync()
        {
            // Johan's OUTthere cover was cancelled; the dashboard shows its card with "reactivate".
            var host = await Phone.LogInAsync("9007250124084", "0837654321");
            var dashboard = (DashboardViewModel)(await host.WaitFor<HomeView>()).Children.OfType<DashboardView>().Single().BindingContext;
            await Screen.Until(() => dashboard.Cards.OfType<OUTthereCardViewModel>().Any());
            var card = dashboard.Cards.OfType<OUTthereCardViewModel>().Single();
            Assert.True(card.CanReactivate);
            host.RunOnMainThread(() => card.ReactivateCoverCommand.Execute(null));

            var landing = (OUTthereLandingViewModel)(await host.WaitFor<OUTthereLandingView>()).BindingContext;
            host.RunOnMainThread(() => landing.GetOUTthereCommand.Execute(null));
            var cover = (GetCoverViewModel)(await host.WaitFor<GetCoverView>()).BindingContext;
            await Screen.Until(() => cover.Lookup != null);
            return (host, cover);
        }

        // C6: refer a friend picked from the phone book.
        [Fact]
        public async Task ReferAFriendFromContactsSendsAReferralLead()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Refer and earn");
            var refer = (ReferAFriendViewModel)(await host.WaitFor<ReferAFriendView>()).BindingContext;
            Xamarin.Essentials.Contacts.Queued.Enqueue(new Xamarin.Essentials.Contact
            {
                GivenName = "Sipho", FamilyName = "Dlamini", Phones = { new Xamarin.Essentials.ContactPhone("0831112222") }
            });
            host.RunOnMainThread(() => refer.ShowContactsCommand.Execute(null));
            await Screen.Until(() => refer.Name == "Sipho");
            refer.CarInsuranceSelected = true;
            host.RunOnMainThread(() => refer.SubmitRequestCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Thank you!", done.Heading);
            var lead = ((JArray)host.Network.Store["leads"]).Last();
            Assert.Equal("referral", (string)lead["Kind"]);
            Assert.Equal("Dlamini", (string)lead["Request"]["Surname"]);
            Assert.Equal("0831112222", (string)lead["Request"]["MobileNumber"]);
        }

        [Fact]
        public async Task ReferAFriendWithoutAProductSendsNothing()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Refer and earn");
            var refer = (ReferAFriendViewModel)(await host.WaitFor<ReferAFriendView>()).BindingContext;
            refer.Name = "Sipho";
            refer.Surname = "Dlamini";
            refer.MobileNumber = "0831112222";

            host.RunOnMainThread(() => refer.SubmitRequestCommand.Execute(null));

            await Screen.Until(() => refer.Errors[nameof(refer.Products)] == "Please select a product");
            Assert.DoesNotContain(host.Network.Requests, request => request.Contains("leads/referral"));
        }

        // C7: rate the app.
        [Fact]
        public async Task RateTheAppWithFiveStarsSendsTheFeedbackAndAsksForAStoreReview()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Rate the app");
            var feedback = (FeedbackViewModel)(await host.WaitFor<FeedbackView>()).BindingContext;
            var eventsBefore = Microsoft.AppCenter.Analytics.Analytics.Events.Count;
            feedback.SetRatingAndUpdateWordLists(5);
            feedback.FeedbackWords.First().Toggled = true;
            host.RunOnMainThread(() => feedback.SubmitCommand.Execute(null));

            await host.WaitFor<SuccessView>();
            Assert.Contains(Microsoft.AppCenter.Analytics.Analytics.Events.Skip(eventsBefore), e => e.Name == "app_feedback" && e.Properties["Rating"] == "5");
            Assert.Contains("store review", host.Device.Requests);
        }

        [Fact]
        public async Task RateTheAppWithoutStarsIsRefused()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Rate the app");
            var feedback = (FeedbackViewModel)(await host.WaitFor<FeedbackView>()).BindingContext;

            host.RunOnMainThread(() => feedback.SubmitCommand.Execute(null));

            await Screen.Until(() => feedback.Errors[nameof(feedback.StarRating)] == "Rating is required");
            Assert.IsType<FeedbackView>(host.CurrentPage);
            Assert.DoesNotContain("store review", host.Device.Requests);
        }

        // C8: settings: biometric log-in on, then off again.
        [Fact]
        public async Task SettingsTurnBiometricLogInOnAndOff()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Settings");
            var settings = (SettingsViewModel)(await host.WaitFor<SettingsView>()).BindingContext;
            Assert.False(settings.EnableToggled);

            host.RunOnMainThread(() => settings.FingerprintToggledCommand.Execute(null));
            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "Success"));
            Assert.True(settings.EnableToggled);
            Assert.NotNull(host.Device.BiometricToken);

            host.RunOnMainThread(() => settings.FingerprintToggledCommand.Execute(null));
            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "Disable biometric login"));
            Assert.False(settings.EnableToggled);
            Assert.Null(host.Device.BiometricToken);
        }

        [Fact]
        public async Task SettingsTurningBiometricsOffAnsweredNoKeepsThemOn()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Settings");
            var settings = (SettingsViewModel)(await host.WaitFor<SettingsView>()).BindingContext;
            host.RunOnMainThread(() => settings.FingerprintToggledCommand.Execute(null));
            await Screen.Until(() => settings.EnableToggled);
            FormsPlatform.Answers.Enqueue(false);

            host.RunOnMainThread(() => settings.FingerprintToggledCommand.Execute(null));

            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "Disable biometric login"));
            Assert.True(settings.EnableToggled);
            Assert.NotNull(host.Device.BiometricToken);
        }

        [Fact]
        public async Task SettingsTurningBiometricsOnKeepsThePassengerPromptOn()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Settings");
            var settings = (SettingsViewModel)(await host.WaitFor<SettingsView>()).BindingContext;
            host.RunOnMainThread(() => settings.EnableDvPToggledCommand.Execute(null));
            await Screen.Until(() => settings.DvPEnableToggled);

            host.RunOnMainThread(() => settings.FingerprintToggledCommand.Execute(null));
            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "Success"));

            Assert.True(settings.DvPEnableToggled);
        }

        // C9: read the app's terms and conditions.
        [Fact]
        public async Task TermsAndConditionsOpenTheTermsPage()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Terms and conditions");

            var page = await host.WaitFor<SmartDriveWebView>();
            var web = page.Content is WebView view ? view : ((Layout<View>)page.Content).Children.OfType<WebView>().Single();
            Assert.EndsWith("/AppTsAndCs.html", ((UrlWebViewSource)web.Source).Url);
        }

        // C10: invest with SytaNex.
        [Fact]
        public async Task InvestWithSytaNexOpensTheSytaNexApp()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Invest with SytaNex");
            var sytaNex = (SytaNexLandingViewModel)(await host.WaitFor<SytaNexLandingView>()).BindingContext;
            Assert.Equal(3, sytaNex.Slides.Count);

            host.RunOnMainThread(() => sytaNex.GetSytaNexCommand.Execute(null));

            await Screen.Until(() => host.Device.Requests.Contains("launch " + AppSettings.SytaNexApp.AndroidAppUrl));
        }

        [Fact]
        public async Task InvestWithSytaNexAnsweredNoOpensNothing()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Invest with SytaNex");
            var sytaNex = (SytaNexLandingViewModel)(await host.WaitFor<SytaNexLandingView>()).BindingContext;
            FormsPlatform.Answers.Enqueue(false);

            host.RunOnMainThread(() => sytaNex.GetSytaNexCommand.Execute(null));

            await Screen.Until(() => FormsPlatform.Answers.Count == 0);
            Assert.DoesNotContain(host.Device.Requests, request => request.StartsWith("launch"));
        }

        // C11: log out.
        [Fact]
        public async Task LogOutReturnsToTheLoginPage()
        {
            var (host, menu) = await OpenMenuAsync();

            host.RunOnMainThread(() => menu.LogoutPromptCommand.Execute(null));

            await host.WaitFor<LoginPage>();
            Assert.IsType<NavigationPage>(host.App.MainPage);
            Assert.Empty(FormsPlatform.ShownChain().OfType<HomeView>());
            Assert.Empty(App.AppContainer.Resolve<ILocalAppSettings>().UserId);
        }

        [Fact]
        public async Task LogOutAnsweredNoStaysOnTheMenu()
        {
            var (host, menu) = await OpenMenuAsync();
            FormsPlatform.Answers.Enqueue(false);

            host.RunOnMainThread(() => menu.LogoutPromptCommand.Execute(null));

            await Screen.Until(() => FormsPlatform.Answers.Count == 0);
            Assert.IsType<MenuView>(host.CurrentPage);
        }
    }
}
