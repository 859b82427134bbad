using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Host;

namespace CaltaZo.Mobile.Tests
{
    // A person with a phone: the steps every job after log-in begins with.
    public static class Phone
    {
        /// <summary>Starts the app on a new phone and logs in with the ID number and the SMS PIN, up to home.</summary>
        public static async Task<MobileHost> LogInAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var host = MobileHost.StartOnNewPhone(phoneNumber);
            var login = (LoginPageViewModel)(await host.WaitFor<LoginPage>()).BindingContext;
            login.IdentityNumber = idNumber;
            login.LoginWithCredentialsCommand.Execute(null);

            var otp = (OTPGenericViewModel)(await host.WaitFor<OTPGenericView>()).BindingContext;
            await Screen.Until(() => !string.IsNullOrEmpty(otp.Pin));
            otp.SubmitOtpCommand.Execute(null);

            var biometrics = (BiometricPromptViewModel)(await host.WaitFor<BiometricPromptView>()).BindingContext;
            biometrics.NotNowCommand.Execute(null);
            biometrics.ContinueCommand.Execute(null);
            ((SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext).ContinueCommand.Execute(null);

            await host.WaitFor<HomeView>(20);
            return host;
        }
    }
}
