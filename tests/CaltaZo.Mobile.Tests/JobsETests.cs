using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls.Dialogs;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Client.Banking.DebitOrder;
using CaltaZo.Mobile.Features.Client.ContactDetails;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Features.Security;
using CaltaZo.Mobile.Host;
using Xamarin.Forms;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // Jobs E1 to E10: the profile, changes a person makes to their details, and banking.
    public class JobsETests
    {
        private static void Tap(MobileHost host, System.Windows.Input.ICommand command) => host.RunOnMainThread(() => command.Execute(null));

        /// <summary>Taps the menu tab of home, as a person does.</summary>
        private static MenuViewModel OpenMenu(MobileHost host)
        {
            var home = FormsPlatform.ShownChain().OfType<HomeView>().Single();
            var menu = home.Children.OfType<MenuView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = menu);
            return (MenuViewModel)menu.BindingContext;
        }

        private static async Task<ProfileViewModel> OpenProfileAsync(MobileHost host)
        {
            host.RunOnMainThread(() => OpenMenu(host).UserProfileCommand.Execute(null));
            return (ProfileViewModel)(await host.WaitFor<ProfileView>()).BindingContext;
        }

        private static async Task<MakeAChangeDashboardViewModel> OpenMakeAChangeAsync(MobileHost host)
        {
            var menu = OpenMenu(host);
            await Screen.Until(() => menu.Items?.Any(item => item.Text == "Make a change") == true);
            host.RunOnMainThread(() => menu.Items.Single(item => item.Text == "Make a change").Command.Execute(null));
            return (MakeAChangeDashboardViewModel)(await host.WaitFor<MakeAChangeDashboardView>()).BindingContext;
        }

        /// <summary>Logs in with an OUT ID (e-mail and password), up to home.</summary>
        private static async Task<MobileHost> LogInWithOutIdAsync(string email, string password, string phoneNumber)
        {
            var host = MobileHost.StartOnNewPhone(phoneNumber);
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;
            host.RunOnMainThread(() => login.OutIdCommand.Execute(null));
            login.Username = email;
            login.Password = password;
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            var biometrics = (BiometricPromptViewModel)(await host.WaitFor<BiometricPromptView>()).BindingContext;
            host.RunOnMainThread(() => biometrics.NotNowCommand.Execute(null));
            host.RunOnMainThread(() => biometrics.ContinueCommand.Execute(null));
            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            host.RunOnMainThread(() => done.ContinueCommand.Execute(null));
            await host.WaitFor<HomeView>(20);
            return host;
        }

        private static async Task<BankingDetailsViewModel> OpenBankingAsync(MobileHost host)
        {
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.MenuItems.Single(item => item.IsBankingCard).ViewOrEditCommand.Execute(null));
            var banking = (BankingDetailsViewModel)(await host.WaitFor<BankingDetailsView>()).BindingContext;
            await Screen.Until(() => banking.Cards?.Count > 0 && banking.PremiumCollectionItems != null);
            return banking;
        }

        /// <summary>Waits for the PIN sent to the address or number, types it in and submits it.</summary>
        private static async Task EnterPinAsync(MobileHost host, string sentTo)
        {
            var otp = (OTPGenericViewModel)(await host.WaitFor<OTPGenericView>()).BindingContext;
            await Screen.Until(() => host.Network.LastCodeSentTo(sentTo) != null);
            otp.Pin = host.Network.LastCodeSentTo(sentTo);
            host.RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));
        }

        // E1: the profile shows the name; DE-REGISTER sends the request, shows its number and signs out.
        [Fact]
        public async Task DeRegisterFromTheProfileSendsTheRequestAndSignsOut()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            Assert.Contains("Thandi", Screen.Texts(host.CurrentPage));

            host.RunOnMainThread(() => profile.DeRegisterProfileCommmand.Execute(null));
            var dialog = (CustomDialogViewModel)((ContentPage)host.CurrentPage).Content.BindingContext;
            Assert.Equal("DE-REGISTER", dialog.SecondaryButtonText);
            host.RunOnMainThread(() => dialog.SecondaryButtonCommand.Execute(null));

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            var request = (Newtonsoft.Json.Linq.JObject)host.Network.Store["deregistrationRequests"].Single();
            Assert.Equal("Request sent", success.Heading);
            Assert.Equal((string)request["MessageNumber"], success.ReferenceNumber);
            Assert.Equal("Mokoena", (string)request["Request"]["customerSurname"]);

            host.RunOnMainThread(() => success.ContinueCommand.Execute(null));
            await host.WaitFor<LoginPage>();
        }

        [Fact]
        public async Task CancelOnTheDeRegisterDialogSendsNothing()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);

            host.RunOnMainThread(() => profile.DeRegisterProfileCommmand.Execute(null));
            var dialog = (CustomDialogViewModel)((ContentPage)host.CurrentPage).Content.BindingContext;
            host.RunOnMainThread(() => dialog.PrimaryButtonCommand.Execute(null));

            await host.WaitFor<ProfileView>();
            Assert.Null(host.Network.Store["deregistrationRequests"]);
        }

        // E2: the change hub from the menu; its tiles open the pages that make each change.
        [Fact]
        public async Task MakeAChangeFromTheMenuOpensTheBankingDetails()
        {
            var host = await Phone.LogInAsync();
            var hub = await OpenMakeAChangeAsync(host);
            Assert.Contains("Thandi", Screen.Texts(host.CurrentPage));

            Tap(host, hub.ChangeBankingDetailsCommand);

            var banking = (BankingDetailsViewModel)(await host.WaitFor<BankingDetailsView>()).BindingContext;
            await Screen.Until(() => banking.Cards?.Count == 1);
            Assert.Equal("Acme Bank", banking.Cards[0].BankName);
        }

        // E3: REQUEST A CALL on the hub; the change request reaches the insurer with its reference shown.
        [Fact]
        public async Task RequestAChangeSendsTheChangeAndShowsItsReference()
        {
            var host = await Phone.LogInAsync();
            var hub = await OpenMakeAChangeAsync(host);
            Tap(host, hub.RequestACallCommand);

            var form = (RequestAChangeViewModel)(await host.WaitFor<RequestAChangeView>()).BindingContext;
            await Screen.Until(() => form.LookupReceived);
            host.RunOnMainThread(() => form.SelectedPolicy = form.PolicySource.First(p => p.Key == "OT10000017"));
            host.RunOnMainThread(() => form.SelectedRisk = form.RiskSource.First(r => r.Key.StartsWith("VEH")));
            host.RunOnMainThread(() => form.SelectedChange = form.ChangeSource.Single(c => c.Key == "VUSE"));
            form.Notes = "I now drive to work";
            host.RunOnMainThread(() => form.SubmitRequestCommand.Execute(null));

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            var lead = host.Network.Store["leads"].Single();
            Assert.Equal("Success!", success.Heading);
            Assert.Equal((string)lead["MessageNumber"], success.ReferenceNumber);
            Assert.Equal("VUSE", (string)lead["Request"]["ChangeType"]);
            Assert.Equal("OT10000017", (string)lead["Request"]["PolicyNumber"]);
        }

        [Fact]
        public async Task RequestAChangeWithoutAChangeTypeAsksForOne()
        {
            var host = await Phone.LogInAsync();
            var hub = await OpenMakeAChangeAsync(host);
            Tap(host, hub.RequestACallCommand);

            var form = (RequestAChangeViewModel)(await host.WaitFor<RequestAChangeView>()).BindingContext;
            await Screen.Until(() => form.LookupReceived);
            form.SelectedPolicy = form.PolicySource.First();
            form.SelectedRisk = form.RiskSource.First();
            host.RunOnMainThread(() => form.SubmitRequestCommand.Execute(null));

            Assert.Equal("Change is required.", form.Errors[nameof(form.SelectedChange)]);
            Assert.Null(host.Network.Store["leads"]);
        }

        // E5: a new username, confirmed by the PIN sent to it; then log in again.
        [Fact]
        public async Task ChangeUsernameConfirmedByThePinSentToTheNewAddress()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ChangeUserNameCommand.Execute(null));

            var form = (ResetUserNameViewModel)(await host.WaitFor<ResetUserNameView>()).BindingContext;
            form.NewEmailAddress = "thandi.m@example.org";
            form.ConfirmNewEmailAddress = "thandi.m@example.org";
            host.RunOnMainThread(() => form.SubmitUpdateRequestCommand.Execute(null));
            await EnterPinAsync(host, "thandi.m@example.org");

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Username changed", success.Heading);
            Assert.Equal("thandi.m@example.org", (string)host.Network.FindClient("8503125123088")["Username"]);
            host.RunOnMainThread(() => success.ContinueCommand.Execute(null));
            await host.WaitFor<LoginPage>();
        }

        [Fact]
        public async Task ChangeUsernameWithAddressesThatDifferIsStopped()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ChangeUserNameCommand.Execute(null));

            var form = (ResetUserNameViewModel)(await host.WaitFor<ResetUserNameView>()).BindingContext;
            form.NewEmailAddress = "thandi.m@example.org";
            form.ConfirmNewEmailAddress = "thandi.n@example.org";
            host.RunOnMainThread(() => form.SubmitUpdateRequestCommand.Execute(null));

            Assert.Equal("Email addresses do not match", form.Errors[nameof(form.ConfirmNewEmailAddress)]);
            Assert.DoesNotContain(host.Network.Requests, r => r.Contains("username/change"));
        }

        // E6: a new password, confirmed by the PIN; the new one logs in.
        [Fact]
        public async Task ChangePasswordConfirmedByThePin()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ChangePasswordCommand.Execute(null));

            var form = (ResetPasswordViewModel)(await host.WaitFor<ResetPasswordView>()).BindingContext;
            form.OldPassword = "Caltazo2024";
            form.NewPassword = "NewSecret2025!";
            form.ConfirmNewPassword = "NewSecret2025!";
            host.RunOnMainThread(() => form.SubmitUpdateRequestCommand.Execute(null));
            await EnterPinAsync(host, "thandi.mokoena@example.com");

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Password updated!", success.Heading);
            Assert.Equal("NewSecret2025!", (string)host.Network.FindClient("8503125123088")["Password"]);
            host.RunOnMainThread(() => success.ContinueCommand.Execute(null));
            await host.WaitFor<LoginPage>();
        }

        [Fact]
        public async Task ChangePasswordWithAWrongOldPasswordSaysSo()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ChangePasswordCommand.Execute(null));

            var form = (ResetPasswordViewModel)(await host.WaitFor<ResetPasswordView>()).BindingContext;
            form.OldPassword = "NotMyPassword1";
            form.NewPassword = "NewSecret2025!";
            form.ConfirmNewPassword = "NewSecret2025!";
            host.RunOnMainThread(() => form.SubmitUpdateRequestCommand.Execute(null));

            await Screen.Until(() => form.Errors[nameof(form.OldPassword)] == "Password is incorrect");
            Assert.Equal("Caltazo2024", (string)host.Network.FindClient("8503125123088")["Password"]);
        }

        // E7: edit the debit account from the profile, confirm, PIN by SMS; the account changes.
        [Fact]
        public async Task EditBankingDetailsChangesTheDebitAccount()
        {
            var host = await Phone.LogInAsync();
            var banking = await OpenBankingAsync(host);
            host.RunOnMainThread(() => banking.EditBankingDetailsCommand.Execute(null));

            var edit = (EditBankingDetailsViewModel)(await host.WaitFor<EditBankingDetailsView>()).BindingContext;
            await Screen.Until(() => edit.SelectedBank != null);
            edit.SelectedBank = edit.Banks.Single(b => b.DisplayValue == "Baobab Bank");
            edit.SelectedAccountType = edit.AccountTypes.Single(t => t.DisplayValue == "Savings");
            edit.AccountNumber = "62001234567";
            host.RunOnMainThread(() => edit.NextCommand.Execute(null));

            var confirm = (EditBankingDetailsConfirmationViewModel)(await host.WaitFor<EditBankingDetailsConfirmationView>()).BindingContext;
            host.RunOnMainThread(() => confirm.SubmitCommand.Execute(null));
            await EnterPinAsync(host, "0821234567");

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Details changed", success.Heading);
            var account = host.Network.FindClient("8503125123088")["BankInfos"].Single();
            Assert.Equal("Baobab Bank", (string)account["InstituteName"]);
            Assert.Equal("*******4567", (string)account["AccountNumber"]);
            Assert.Equal("632005", (string)account["BranchCode"]);
        }

        [Fact]
        public async Task EditBankingDetailsTheInsurerFindsInvalidShowsTheWarning()
        {
            var host = await Phone.LogInAsync();
            var banking = await OpenBankingAsync(host);
            host.RunOnMainThread(() => banking.EditBankingDetailsCommand.Execute(null));

            var edit = (EditBankingDetailsViewModel)(await host.WaitFor<EditBankingDetailsView>()).BindingContext;
            await Screen.Until(() => edit.SelectedBank != null);
            edit.AccountNumber = "123";
            host.RunOnMainThread(() => edit.NextCommand.Execute(null));

            var warning = await host.WaitFor<WarningView>();
            Assert.Contains("Your bank account details are invalid.", Screen.Texts(warning));
            Assert.Equal("******4401", (string)host.Network.FindClient("8503125123088")["BankInfos"][0]["AccountNumber"]);
        }

        // E4: a person who is not a client edits the contact details in the app; they are saved.
        [Fact]
        public async Task NonClientUpdatesTheContactDetails()
        {
            var host = await LogInWithOutIdAsync("sipho.dlamini@example.com", "Ubuntu2024", "0829876543");
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ContactDetailsCommand.Execute(null));

            var edit = (EditContactDetailsViewModel)(await host.WaitFor<EditContactDetailsView>()).BindingContext;
            Assert.Equal("Sipho", edit.FirstName);
            edit.MobileNumber = "0731112222";
            host.RunOnMainThread(() => edit.NextCommand.Execute(null));

            var confirm = (EditContactDetailsConfirmationViewModel)(await host.WaitFor<EditContactDetailsConfirmationView>()).BindingContext;
            host.RunOnMainThread(() => confirm.SubmitCommand.Execute(null));

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Details changed", success.Heading);
            Assert.Equal("0731112222", (string)host.Network.FindClient("sipho.dlamini@example.com")["MobileNumber"]);
        }

        [Fact]
        public async Task ContactDetailsWithoutANameAreNotSent()
        {
            var host = await LogInWithOutIdAsync("sipho.dlamini@example.com", "Ubuntu2024", "0829876543");
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ContactDetailsCommand.Execute(null));

            var edit = (EditContactDetailsViewModel)(await host.WaitFor<EditContactDetailsView>()).BindingContext;
            edit.FirstName = "";
            host.RunOnMainThread(() => edit.NextCommand.Execute(null));

            Assert.Equal("Please specify a valid name.", edit.Errors[nameof(edit.FirstName)]);
            Assert.IsType<EditContactDetailsView>(host.CurrentPage);
        }

        // E4: a client logged in with the ID number and the PIN closes the contact-details portal; the profile is reloaded.
        [Fact]
        public async Task ClientClosesTheContactDetailsPortalAndSeesTheProfileReloaded()
        {
            var host = await Phone.LogInAsync("9007250124084", "0837654321");
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.ContactDetailsCommand.Execute(null));
            var portal = (EmbeddedContactDetailsViewModel)(await host.WaitFor<EmbeddedContactDetailsView>()).BindingContext;
            host.Network.FindClient("9007250124084")["FirstName"] = "Johannes";

            Tap(host, portal.CloseButtonTappedCommand);

            await host.WaitFor<ProfileView>();
            await Screen.Until(() => Screen.Texts(host.CurrentPage).Contains("Johannes"));
        }

        // E8: a new bank account from the profile; the policy's debit moves to it after the PIN.
        [Fact]
        public async Task AddABankAccountAndLinkThePolicyToIt()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.MenuItems.Single(item => item.IsBankingCard).AddNewBankCommand.Execute(null));

            var add = (AddBankingDetailsViewModel)(await host.WaitFor<AddBankingDetailsView>()).BindingContext;
            await Screen.Until(() => add.IDTypes != null);
            add.SelectedBank = add.Banks.Single(b => b.DisplayValue == "Coastal Mutual");
            add.SelectedAccountType = add.AccountTypes.Single(t => t.DisplayValue == "Cheque");
            add.SelectedIDType = add.IDTypes.Single(t => t.DisplayValue == "RSA ID");
            add.IDNumber = "8503125123088";
            add.AccountHolderName = "T Mokoena";
            add.AccountNumber = "4700123456";
            host.RunOnMainThread(() => add.NavigateToLinkProductsCommand.Execute(null));

            var link = (BankingDetailsLinkProductsViewModel)(await host.WaitFor<BankingDetailsLinkProductsView>()).BindingContext;
            await Screen.Until(() => link.Products.Any(p => p.PolicyProductKey == "OT10000017*OUM"));
            link.Products.Single(p => p.PolicyProductKey == "OT10000017*OUM").Toggled = true;
            host.RunOnMainThread(() => link.NextCommand.Execute(null));

            var confirm = (BankingDetailsLinkProductConfirmationViewModel)(await host.WaitFor<BankingDetailsLinkProductConfirmationView>()).BindingContext;
            Tap(host, confirm.SubmitCommand);
            await EnterPinAsync(host, "0821234567");

            var success = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Details changed", success.Heading);
            var account = host.Network.FindClient("8503125123088")["BankInfos"].Single();
            Assert.Equal("Coastal Mutual", (string)account["InstituteName"]);
            Assert.Equal("OT10000017*OUM", (string)account["ProductInfo"].Single()["PolicyProductKey"]);
        }

        [Fact]
        public async Task ANewBankAccountWithNoProductLinkedIsNotSent()
        {
            var host = await Phone.LogInAsync();
            var profile = await OpenProfileAsync(host);
            host.RunOnMainThread(() => profile.MenuItems.Single(item => item.IsBankingCard).AddNewBankCommand.Execute(null));

            var add = (AddBankingDetailsViewModel)(await host.WaitFor<AddBankingDetailsView>()).BindingContext;
            await Screen.Until(() => add.IDTypes != null);
            add.SelectedBank = add.Banks.Single(b => b.DisplayValue == "Coastal Mutual");
            add.SelectedAccountType = add.AccountTypes.Single(t => t.DisplayValue == "Cheque");
            add.SelectedIDType = add.IDTypes.Single(t => t.DisplayValue == "RSA ID");
            add.IDNumber = "8503125123088";
            add.AccountHolderName = "T Mokoena";
            add.AccountNumber = "4700123456";
            host.RunOnMainThread(() => add.NavigateToLinkProductsCommand.Execute(null));

            var link = (BankingDetailsLinkProductsViewModel)(await host.WaitFor<BankingDetailsLinkProductsView>()).BindingContext;
            await Screen.Until(() => link.Products.Any());
            host.RunOnMainThread(() => link.NextCommand.Execute(null));

            var warning = await host.WaitFor<WarningView>();
            Assert.Contains("Please select one or more products from above.", Screen.Texts(warning));
            Assert.Equal("Acme Bank", (string)host.Network.FindClient("8503125123088")["BankInfos"].Single()["InstituteName"]);
        }

        // E9: the debit order moves to the suggested day.
        [Fact]
        public async Task ChangeTheDebitOrderToTheSuggestedDay()
        {
            var host = await Phone.LogInAsync();
            var banking = await OpenBankingAsync(host);
            host.RunOnMainThread(() => banking.NavigateToChangeDebitOrderCommand.Execute(null));

            var select = (SelectProductViewModel)(await host.WaitFor<SelectProductView>()).BindingContext;
            host.RunOnMainThread(() => select.SelectedProductCommand.Execute(select.PremiumCollectionItems.Single()));
            host.RunOnMainThread(() => select.NextCommand.Execute(null));

            var day = (SelectDebitOrderViewModel)(await host.WaitFor<SelectDebitOrderView>()).BindingContext;
            await Screen.Until(() => day.CurrentOptimalDate == "25");
            host.RunOnMainThread(() => day.SetToggled.Execute("ToggledOptimalDate"));
            host.RunOnMainThread(() => day.NextCommand.Execute(null));

            var confirm = (ChangeDebitOrderConfirmationViewModel)(await host.WaitFor<ChangeDebitOrderConfirmationView>()).BindingContext;
            host.RunOnMainThread(() => confirm.NextCommand.Execute(null));

            await host.WaitFor<ChangeDebitOrderSuccessView>();
            var product = host.Network.FindClient("8503125123088")["BankInfos"][0]["ProductInfo"].Single();
            Assert.Equal(25, (int)product["CollectionDay"]);
        }

        [Fact]
        public async Task AnAccountWithAChangePendingCannotChangeItsDebitOrder()
        {
            var host = await Phone.LogInAsync();
            host.Network.FindClient("8503125123088")["BankInfos"][0]["ProductInfo"][0]["PendingChangesFlag"] = true;
            var banking = await OpenBankingAsync(host);
            var asked = FormsPlatform.Dialogs.Count;

            host.RunOnMainThread(() => banking.NavigateToChangeDebitOrderCommand.Execute(null));

            await Screen.Until(() => FormsPlatform.Dialogs.Count > asked);
            Assert.StartsWith("Sorry, there are already changes pending on this account.", FormsPlatform.Dialogs.Last().Message);
            Assert.IsType<BankingDetailsView>(host.CurrentPage);
        }
    }
}
