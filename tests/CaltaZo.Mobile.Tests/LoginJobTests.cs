using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Host;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // The start, and job A1: log in with an RSA ID number and the PIN sent by SMS.
    public class LoginJobTests
    {
        [Fact]
        public async Task StartShowsTheLoginPageInsideANavigationPage()
        {
            var host = MobileHost.StartOnNewPhone();

            var login = await host.WaitFor<LoginPage>();

            Assert.IsType<NavigationPage>(host.App.MainPage);
            Assert.IsType<LoginPageViewModel>(login.BindingContext);
        }

        [Fact]
        public async Task LogInWithIdNumberAndSmsPinLandsOnTheDashboardWithThePolicies()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;

            login.IdentityNumber = "8503125123088";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            var otp = (OTPGenericViewModel)(await host.WaitFor<OTPGenericView>()).BindingContext;
            await Screen.Until(() => !string.IsNullOrEmpty(otp.Pin));
            Assert.Equal(host.Network.LastCodeSentTo("0821234567"), otp.Pin);
            host.RunOnMainThread(() => otp.SubmitOtpCommand.Execute(null));

            // The phone can scan a fingerprint, so the app offers biometric log-in first: not now.
            var biometrics = (BiometricPromptViewModel)(await host.WaitFor<BiometricPromptView>()).BindingContext;
            host.RunOnMainThread(() => biometrics.NotNowCommand.Execute(null));
            host.RunOnMainThread(() => biometrics.ContinueCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("You're done!", done.Heading);
            host.RunOnMainThread(() => done.ContinueCommand.Execute(null));

            var home = await host.WaitFor<HomeView>(20);
            var dashboard = Assert.IsType<DashboardView>(home.Children.First());
            await Screen.Until(() => Screen.Texts(dashboard).Any(text => text.Contains("OT10000017")));
        }

        // A1's rule: a Panic Assistance member whom the provider holds no customer for still logs in.
        [Fact]
        public async Task APanicMemberTheProviderDoesNotKnowStillLogsIn()
        {
            var host = MobileHost.StartOnNewPhone("0837654321");
            ((JObject)host.Network.FindClient("9007250124084")["PanicAssist"]).Remove("CustomerId");

            await host.LogInWithIdNumberAsync("9007250124084");
            Assert.Contains("POST panic-assist-user/get-customer-info", host.Network.Requests);
        }

        [Fact]
        public async Task AnIdNumberThatIsNotValidShowsThePagesErrorAndCallsNothing()
        {
            var host = MobileHost.StartOnNewPhone("0821234567");
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;
            var calls = host.Network.Requests.Count;

            login.IdentityNumber = "8503125123089";
            host.RunOnMainThread(() => login.LoginWithCredentialsCommand.Execute(null));

            await Screen.Until(() => login.Errors[nameof(login.IdentityNumber)] == "This is not a valid RSA ID number");
            Assert.IsType<LoginPage>(host.CurrentPage);
            Assert.Equal(calls, host.Network.Requests.Count);
        }
    }
}
