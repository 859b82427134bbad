using System.Threading.Tasks;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Features.Login
{
    public partial class LoginPageViewModel
    {
        /// <summary>
        /// Logs in with the account kept behind the device's biometrics. It runs on the first
        /// appearance and from the biometric button, and does nothing unless the user enabled
        /// biometric login and the device can still authenticate. Failures are handled as for the
        /// other logins.
        /// </summary>
        private async Task BiometricLogin()
        {
            if (!_localAppSettings.BiometricAuthenticationEnabled)
            {
                return;
            }

            try
            {
                if (_biometricAccountStore.CanAuthenticate(true) != BiometricAvailabilityStatus.Available)
                {
                    return;
                }

                AnalyticsHelper.FailReasonMessage = "User failed biometric login.";
                await LoginWithBiometrics();
                await ReviveOrIfExistsPanicAssistanceSession();
            }
            catch (LogonFailureException logonFailureException)
            {
                await HandleLogonFailureException(logonFailureException);
            }
            catch (BiometricAuthenticationException biometricAuthenticationException)
            {
                await HandleBiometricAuthenticationException(biometricAuthenticationException);
            }
            catch (UpgradeRequiredException)
            {
                await HandleUpgradeRequiredException();
            }
            finally
            {
                await HideLoading();
                AnalyticsHelper.ResetHelperProperties();
            }
        }
    }
}
