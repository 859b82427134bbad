using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Features.Security;
using CaltaZo.Mobile.Features.Signup;
using CaltaZo.Mobile.Host;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Settings;
using Xamarin.Essentials;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // Jobs A2 to A11: logging in, signing up and what follows, before the home page.
    public class JobsATests
    {
        const string ThandiEmail = "thandi.mokoena@example.com";

        static async Task<LoginPageViewModel> LoginPageAsync(MobileHost host) => (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;

        static async Task<T> ShownAsync<TPage, T>(MobileHost host) where TPage : Xamarin.Forms.Page => (T)(await host.WaitFor<TPage>(20)).BindingContext;

        /// <summary>Types the code sent to the given phone or e-mail address into the OTP page and submits it.</summary>
        static async Task EnterCodeSentToAsync(MobileHost host, string to)
        {
            var otp = await ShownAsync<OTPGenericView, OTPGenericViewModel>(host);
            await Screen.Until(() => host.Network.LastCodeSentTo(to) != null);
            otp.Pin = host.Network.LastCodeSentTo(to);
            host.RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));
        }

        /// <summary>The end of every log-in: the biometric offer answered, "You're done!", then home.</summary>
        static async Task<HomeView> FinishAsync(MobileHost host, bool enableBiometrics = false)
        {
            var biometrics = await ShownAsync<BiometricPromptView, BiometricPromptViewModel>(host);
            host.RunOnMainThread(() => (enableBiometrics ? biometrics.EnableCommand : biometrics.NotNowCommand).Execute(null));
            host.RunOnMainThread(() => biometrics.ContinueCommand.Execute(null));
            var done = await ShownAsync<SuccessView, SuccessViewModel>(host);
            Assert.Equal("You're done!", done.Heading);
            host.RunOnMainThread(() => done.ContinueCommand.Execute(null));
            return await host.WaitFor<HomeView>(20);
        }

        // A2: log in with the OUT ID (e-mail and password).
        [Fact]
        public async Task LogInWithOutIdEmailAndPasswordReachesHome()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);

            host.RunOnMainThread(() => login.OutIdCommand.Execute(null));
            login.Username = ThandiEmail;
            login.Password = "Caltazo2024";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            await FinishAsync(host);
            Assert.Contains("POST account/token/login", host.Network.Requests);
        }

        [Fact]
        public async Task OutIdWithTheWrongPasswordSaysTheDetailsDoNotMatch()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);

            host.RunOnMainThread(() => login.OutIdCommand.Execute(null));
            login.Username = ThandiEmail;
            login.Password = "Wrong2024";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            await Screen.Until(() => login.IsErrorVisible);
            Assert.Equal("The information provided does not match our records.", login.ErrorMessage);
            Assert.IsType<LoginPage>(host.CurrentPage);
        }

        /// <summary>Job A1, then yes to biometric log-in (A4).</summary>
        static async Task<MobileHost> LogInAndTurnOnBiometricsAsync()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);
            login.IdentityNumber = "8503125123088";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));
            var otp = await ShownAsync<OTPGenericView, OTPGenericViewModel>(host);
            // The SMS fills the PIN in by itself.
            await Screen.Until(() => otp.Pin != null && otp.Pin == host.Network.LastCodeSentTo("0821234567"));
            host.RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));
            await FinishAsync(host, enableBiometrics: true);
            return host;
        }

        // A4: turn on biometric log-in after logging in.
        [Fact]
        public async Task TurningOnBiometricsKeepsTheServersTokenBehindTheFingerprint()
        {
            var host = await LogInAndTurnOnBiometricsAsync();

            var issued = host.Network.FindClient("8503125123088")["BiometricTokens"].Select(t => (string)t);
            Assert.Contains(host.Device.BiometricToken, issued);
        }

        // A3: biometric log-in, on the log-in page's first appearance.
        [Fact]
        public async Task AfterLogOutTheFingerprintLogsBackInWithoutAPassword()
        {
            var host = await LogInAndTurnOnBiometricsAsync();
            var home = await host.WaitFor<HomeView>();
            var menu = (MenuViewModel)home.Children.OfType<MenuView>().Single().BindingContext;

            host.RunOnMainThread(() => menu.LogoutPromptCommand.Execute(null));
            await host.WaitFor<LoginPage>();

            await host.WaitFor<HomeView>(20);
            Assert.Contains("POST login/biometric", host.Network.Requests);
        }

        [Fact]
        public async Task AFingerprintTheSensorDoesNotKnowLeavesTheLogInPageAsItIs()
        {
            var host = await LogInAndTurnOnBiometricsAsync();
            var home = await host.WaitFor<HomeView>();
            var menu = (MenuViewModel)home.Children.OfType<MenuView>().Single().BindingContext;
            host.Device.BiometricScanSucceeds = false;

            host.RunOnMainThread(() => menu.LogoutPromptCommand.Execute(null));
            await host.WaitFor<LoginPage>();

            await Task.Delay(500);
            Assert.IsType<LoginPage>(host.CurrentPage);
            Assert.DoesNotContain("POST login/biometric", host.Network.Requests);
        }

        // A9: the PIN went to old contact details: ask for a call back.
        [Fact]
        public async Task WrongContactDetailsOnTheOtpPageSendACallBackRequest()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);
            login.IdentityNumber = "8503125123088";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));
            var otp = await ShownAsync<OTPGenericView, OTPGenericViewModel>(host);

            host.RunOnMainThread(() => otp.IncorrectDetailsCommand.Execute(null));
            var callMe = await ShownAsync<CallMeBackView, CallMeBackViewModel>(host);
            callMe.Title = "Ms";
            callMe.Name = "Thandi";
            callMe.Surname = "Mokoena";
            callMe.Email = "thandi.new@example.com";
            callMe.MobileNumber = "0829998888";
            host.RunOnMainThread(() => callMe.SubmitCommand.Execute(null));

            var thanks = await ShownAsync<SuccessView, SuccessViewModel>(host);
            Assert.Equal("Thank you!", thanks.Heading);
            var request = host.Network.Store["callMeBackRequests"].Single()["Request"];
            Assert.Equal("0829998888", (string)request["MobileNumber"]);
            host.RunOnMainThread(() => thanks.ContinueCommand.Execute(null));
            await host.WaitFor<LoginPage>();
        }

        [Fact]
        public async Task TheCallBackThanksPageGivesTheNumberToCallForImmediateHelp()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);
            login.IdentityNumber = "8503125123088";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));
            var otp = await ShownAsync<OTPGenericView, OTPGenericViewModel>(host);
            host.RunOnMainThread(() => otp.IncorrectDetailsCommand.Execute(null));
            var callMe = await ShownAsync<CallMeBackView, CallMeBackViewModel>(host);
            callMe.Title = "Ms";
            callMe.Name = "Thandi";
            callMe.Surname = "Mokoena";
            callMe.Email = "thandi.new@example.com";
            callMe.MobileNumber = "0829998888";
            host.RunOnMainThread(() => callMe.SubmitCommand.Execute(null));

            var page = await host.WaitFor<SuccessView>(20);
            var thanks = (SuccessViewModel)page.BindingContext;
            Assert.True(thanks.ShowContactUs);
            Assert.Contains("For immediate assistance please contact us:", Screen.Texts(page));
            Assert.Contains(thanks.ContactUsNumber, Screen.Texts(page));
        }

        /// <summary>From the log-in page: forgot password, asked for the given e-mail with a new password.</summary>
        static async Task<ForgotPasswordViewModel> AskAResetAsync(MobileHost host, string email)
        {
            var login = await LoginPageAsync(host);
            host.RunOnMainThread(() => login.ForgotPasswordCommand.Execute(null));
            var forgot = await ShownAsync<ForgotPasswordView, ForgotPasswordViewModel>(host);
            forgot.Username = email;
            forgot.Password = "Newpass2025";
            forgot.ConfirmPassword = "Newpass2025";
            host.RunOnMainThread(() => forgot.SubmitUpdateRequestCommand.Execute(null));
            return forgot;
        }

        // A10: forgot password.
        [Fact]
        public async Task ForgotPasswordSetsTheNewPasswordAfterTheEmailedPin()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            await AskAResetAsync(host, ThandiEmail);

            await EnterCodeSentToAsync(host, ThandiEmail);

            var done = await ShownAsync<SuccessView, SuccessViewModel>(host);
            Assert.Equal("Password updated!", done.Heading);
            Assert.Equal("Newpass2025", (string)host.Network.FindClient(ThandiEmail)["Password"]);
            host.RunOnMainThread(() => done.ContinueCommand.Execute(null));
            await host.WaitFor<LoginPage>();
        }

        [Fact]
        public async Task ForgotPasswordForAnUnknownEmailSaysTheAccountWasNotFound()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var forgot = await AskAResetAsync(host, "nobody@example.com");

            await Screen.Until(() => forgot.Errors[nameof(forgot.Username)] != null);
            Assert.StartsWith("Your account was not found.", forgot.Errors[nameof(forgot.Username)]);
            Assert.Empty(host.Network.Outbox);
        }

        /// <summary>Job A4, a log-out with the fingerprint not read, then a password reset asked for the given e-mail.</summary>
        static async Task<MobileHost> AskAResetWithBiometricsOnAsync(string email)
        {
            var host = await LogInAndTurnOnBiometricsAsync();
            var menu = (MenuViewModel)(await host.WaitFor<HomeView>()).Children.OfType<MenuView>().Single().BindingContext;
            host.Device.BiometricScanSucceeds = false;
            host.RunOnMainThread(() => menu.LogoutPromptCommand.Execute(null));
            await AskAResetAsync(host, email);
            return host;
        }

        [Fact]
        public async Task ForgotPasswordForAnotherAccountKeepsTheFingerprintLogIn()
        {
            var host = await AskAResetWithBiometricsOnAsync("johan.vanwyk@example.com");

            await EnterCodeSentToAsync(host, "johan.vanwyk@example.com");

            await ShownAsync<SuccessView, SuccessViewModel>(host);
            Assert.NotNull(host.Device.BiometricToken);
        }

        [Fact]
        public async Task ForgotPasswordLeftAtThePinKeepsTheFingerprintLogIn()
        {
            var host = await AskAResetWithBiometricsOnAsync(ThandiEmail);

            await ShownAsync<OTPGenericView, OTPGenericViewModel>(host);

            Assert.NotNull(host.Device.BiometricToken);
        }
            // A5: create an OUT ID: link an RSA ID number to a new e-mail and password.
        [Fact]
        public async Task CreateOutIdWithAnIdNumberMakesTheLoginAndLogsIn()
        {
            var host = MobileHost.StartOnNewPhone("0845550123");
            var login = await LoginPageAsync(host);
            host.RunOnMainThread(() => login.CreateOUTIDCommand.Execute(null));
            var register = await ShownAsync<RegisterWithPolicyOrIDView, RegisterWithPolicyOrIDViewModel>(host);
            register.IdentityNumber = "9202140852081";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));
            await EnterCodeSentToAsync(host, "0845550123");

            var create = await ShownAsync<CreateOutIdView, CreateOutIdViewModel>(host);
            create.Email = "lerato.n@example.com";
            create.Password = "Lerato2025";
            create.ConfirmPassword = "Lerato2025";
            host.RunOnMainThread(() => create.CreateOutIdCommand.Execute(null));
            await EnterCodeSentToAsync(host, "lerato.n@example.com");

            await FinishAsync(host);
            var lerato = host.Network.FindClient("9202140852081");
            Assert.Equal("lerato.n@example.com", (string)lerato["Username"]);
            Assert.Equal("Lerato2025", (string)lerato["Password"]);
        }

        // A6: sign up with a policy number (no RSA ID to hand).
        [Fact]
        public async Task SignUpWithAPolicyNumberLogsInAfterTheSmsPin()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);
            host.RunOnMainThread(() => login.NoIdCommand.Execute(null));
            var register = await ShownAsync<RegisterPolicyNumberView, RegisterPolicyNumberViewModel>(host);
            register.PolicyNumber = "ot10000017";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));
            await EnterCodeSentToAsync(host, "0821234567");

            await FinishAsync(host);
            Assert.Contains("POST login/policy/otp", host.Network.Requests);
        }

        [Fact]
        public async Task APolicyNumberOfTheWrongFormIsRefusedBeforeAnyCall()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = await LoginPageAsync(host);
            host.RunOnMainThread(() => login.NoIdCommand.Execute(null));
            var register = await ShownAsync<RegisterPolicyNumberView, RegisterPolicyNumberViewModel>(host);
            var calls = host.Network.Requests.Count;

            register.PolicyNumber = "XY10000017";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));

            await Screen.Until(() => register.Errors[nameof(register.PolicyNumber)] == "This is not a valid policy number");
            Assert.Equal(calls, host.Network.Requests.Count);
        }

        // A7: a client who signed up with a policy number adds an RSA ID number.
        [Fact]
        public async Task AfterAPolicyNumberPinAClientWithoutAnIdNumberAddsOne()
        {
            var host = MobileHost.StartOnNewPhone("0847771234");
            var login = await LoginPageAsync(host);
            host.RunOnMainThread(() => login.NoIdCommand.Execute(null));
            var register = await ShownAsync<RegisterPolicyNumberView, RegisterPolicyNumberViewModel>(host);
            register.PolicyNumber = "OT10000041";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));
            await EnterCodeSentToAsync(host, "0847771234");

            var addId = await ShownAsync<UpdateContactIdNumberView, UpdateContactIdNumberViewModel>(host);
            addId.IdentityNumber = "9506200124086";
            host.RunOnMainThread(() => addId.ContinueCommand.Execute(null));

            await host.WaitFor<CreateOutIdView>(20);
            Assert.Equal("9506200124086", (string)host.Network.FindClient("OT10000041")["IdNumber"]);
        }

        // A8: someone with no policy registers as a non-client.
        [Fact]
        public async Task AnUnknownIdNumberRegistersANonClient()
        {
            var host = MobileHost.StartOnNewPhone("0839990000");
            var login = await LoginPageAsync(host);
            login.IdentityNumber = "8801015009080";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            var register = await ShownAsync<RegisterNonClientView, RegisterNonClientViewModel>(host);
            register.FirstName = "Sam";
            register.LastName = "Botha";
            register.ContactNumber = "0839990000";
            register.Email = "sam.botha@example.com";
            register.Password = "Welcome2025";
            register.ConfirmPassword = "Welcome2025";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));
            await EnterCodeSentToAsync(host, "sam.botha@example.com");

            await FinishAsync(host);
            var sam = host.Network.FindClient("sam.botha@example.com");
            Assert.Equal("8801015009080", (string)sam["IdNumber"]);
            Assert.False((bool)sam["IsClient"]);
        }

        [Fact]
        public async Task ANonClientsContactNumberMustBeAMobileNumber()
        {
            var host = MobileHost.StartOnNewPhone("0839990000");
            var login = await LoginPageAsync(host);
            login.IdentityNumber = "8801015009080";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));
            var register = await ShownAsync<RegisterNonClientView, RegisterNonClientViewModel>(host);
            var calls = host.Network.Requests.Count;

            register.FirstName = "Sam";
            register.LastName = "Botha";
            register.ContactNumber = "08399900";
            register.Email = "sam.botha@example.com";
            register.Password = "Welcome2025";
            register.ConfirmPassword = "Welcome2025";
            host.RunOnMainThread(() => register.RegisterUserCommand.Execute(null));

            await Screen.Until(() => register.Errors[nameof(register.ContactNumber)] == "A valid Contact number number is required");
            Assert.Equal(calls, host.Network.Requests.Count);
        }

        // A11: location and motion permissions missing at the end of a log-in.
        [Fact]
        public async Task APanicAssistMemberWithoutLocationIsSentToTheSettingsThenHome()
        {
            var host = MobileHost.StartOnNewPhone("0837654321");
            var login = await LoginPageAsync(host);
            // The app asked for location on an earlier day; since then it was taken away.
            App.AppContainer.Resolve<ILocalAppSettings>().LocationPrompted = true;
            Permissions.Statuses[typeof(Permissions.LocationWhenInUse)] = PermissionStatus.Denied;
            Permissions.Statuses[typeof(Permissions.LocationAlways)] = PermissionStatus.Denied;
            host.Device.BiometricAvailability = BiometricAvailabilityStatus.NotEnrolled;
            try
            {
                login.IdentityNumber = "9007250124084";
                host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));
                await EnterCodeSentToAsync(host, "0837654321");

                var location = await ShownAsync<LocationFailureView, LocationFailureViewModel>(host);
                Assert.Equal("We were unable to access your background location and motion & fitness activity", location.Heading);
                host.RunOnMainThread(() => location.OpenLocationSettingsCommand.Execute(null));
                Assert.Contains("app settings", host.Device.Requests);
                host.RunOnMainThread(() => location.CancelCommand.Execute(null));

                await host.WaitFor<HomeView>(20);
            }
            finally
            {
                Permissions.Statuses.Clear();
            }
        }
    }
}
