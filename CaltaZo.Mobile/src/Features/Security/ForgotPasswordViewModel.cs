/*
 * Runs the forgot-password flow. It validates the entered email and new password, asks the account
 * service to start a reset, and opens a generic OTP page, passing it callbacks for submitting and
 * resending the PIN. When the OTP page calls the submit callback, the reset is confirmed and
 * fingerprint sign-in is cleared if the reset account matches the locally stored username. A
 * success page then opens, and its continue callback sends the user back to the login page.
 * Username and Password stay on this instance through every step, since both the resend and the
 * confirmation read them again.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Security
{
    public class ForgotPasswordViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly AccountService _accountService;
        private readonly IToastMessage _toastMessage;

        private string _username;
        private string _password;
        private string _confirmPassword;
        private bool _isPasswordHidden = true;
        private bool _isConfirmPasswordHidden = true;

        /// <summary>
        /// Built once in the constructor and handed to other pages as navigation parameters, so
        /// those pages call back into this same instance and its entered Username and Password.
        /// </summary>
        private readonly Func<string, string, Task> _onSubmit;
        private readonly Func<Task<string>> _onResend;
        private readonly Func<INavigationService, Task> _onCompleted;

        public ICommand SubmitUpdateRequestCommand { get; }
        public ICommand SetPasswordVisibilityCommand { get; }
        public ICommand SetConfirmPasswordVisibilityCommand { get; }
        public ICommand ShowHintCommand { get; }
        public ICommand GoBackCommand { get; }
        public ICommand CallCaltazo { get; }

        public ForgotPasswordViewModel(
            AccountService accountService,
            IAnalyticsService analyticsService,
            IBiometricAccountStore biometricAccountStore,
            ILocalAppSettings localAppSettings,
            IToastMessage toastMessage,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _biometricAccountStore = biometricAccountStore;
            _localAppSettings = localAppSettings;
            _accountService = accountService;
            _toastMessage = toastMessage;

            // The password toggle goes through AsyncCommand, so SetPasswordVisibility returns a
            // finished task, while the confirm toggle is a plain synchronous Command.
            SetPasswordVisibilityCommand = new AsyncCommand(SetPasswordVisibility);
            SetConfirmPasswordVisibilityCommand = new Command(SetConfirmPasswordVisibility);
            SubmitUpdateRequestCommand = new AsyncCommand(SubmitUpdateRequest);
            ShowHintCommand = new Command(ShowHint);
            GoBackCommand = new Command(GoBack);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));

            _onSubmit = async (string pinId, string pin) => await SubmitOtp(pinId, pin);
            _onResend = async () => await ResendOtp();
            _onCompleted = async (INavigationService navService) => await Completed(navService);
        }

        private void GoBack()
        {
            _analyticsService.TrackEvent("forgot_password_back_to_login");
            _navigationService.GoBackAsync();
        }

        [Required(ErrorMessage = "A valid email address is required.")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required")]
        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        /// <summary>
        /// Compare names the Password property by string, so renaming Password means updating this
        /// argument or the match check breaks.
        /// </summary>
        [Required(ErrorMessage = "Confirm password is required")]
        [Validation.Compare("Password", ErrorMessage = "Passwords do not match")]
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set => SetProperty(ref _confirmPassword, value);
        }

        [Required(ErrorMessage = "New password is required")]
        [PasswordComplexity]
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public bool IsPasswordHidden
        {
            get => _isPasswordHidden;
            set => SetProperty(ref _isPasswordHidden, value);
        }

        public bool IsConfirmPasswordHidden
        {
            get => _isConfirmPasswordHidden;
            set => SetProperty(ref _isConfirmPasswordHidden, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Forgot Password View", "User");
        }

        private async Task SubmitUpdateRequest()
        {
            // Validation fails before the loading overlay is shown, so this early return needs no
            // HideLoading.
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                // The finally block below hides this overlay on every path after this point: after
                // the OTP page opens and after each handled exception.
                await ShowLoading("Sending verification code...");

                _analyticsService.TrackEvent("forgot_password_update_submit");

                var result = await RequestForgottenPassword();

                // The PinId from the reset request goes to the OTP page, which later passes a pin
                // id back through OnSubmit to SubmitOtp.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", result.PinId },
                    { "HeaderCaption", "Forgot password" },
                    { "OtpTitle", "Check your email!" },
                    { "OtpCaption", $"We have sent a One Time PIN to {FieldMasker.MaskEmail(Username)}." },
                    { "OnSubmit", _onSubmit },
                    { "OnResend", _onResend },
                    { "StrictOtp", true },
                    { "DisableSmsDetection", true },
                });
            }
            catch (AccountNotFoundException)
            {
                // Account-not-found and complexity failures are attached to the matching field so
                // the user can correct it on this form, while lockouts and other errors show an
                // error page instead.
                SetPropertyError(nameof(Username), "Your account was not found. Please use the sign up option to create a new account.");
            }
            catch (PasswordComplexityException)
            {
                SetPropertyError(nameof(Password), "Password is not sufficiently complex");
            }
            catch (AccountLockoutException)
            {
                await _navigationService.ShowErrorAsync("Forgot password", "Account lockout", "Your account is currently locked out");
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, pageTitle: "Forgot password", heading: "Error sending verification code");
            }
            finally
            {
                await HideLoading();
            }
        }

        private Task SetPasswordVisibility()
        {
            IsPasswordHidden = !IsPasswordHidden;
            return Task.FromResult(true);
        }

        private void SetConfirmPasswordVisibility()
        {
            IsConfirmPasswordHidden = !IsConfirmPasswordHidden;
        }

        private void ShowHint()
        {
            _toastMessage.LongAlert("This will only apply if you are resetting the details for the account that the biometric is linked to.");
            _analyticsService.TrackEvent("Forgot password fingerprint show hint");
        }

        private async Task<RequestPinResult> RequestForgottenPassword()
        {
            // The same arguments, including the literal true, are sent again by ResendOtp, so a
            // resend repeats this request exactly.
            var result = await _accountService.ResetPassword(Username, Password, true);

            _analyticsService.TrackEvent("Forgotten Password Request");

            return result;
        }

        /// <summary>
        /// Nothing here catches exceptions from ConfirmResetPassword, so a failed confirmation
        /// propagates to whichever code invoked the _onSubmit callback, and the success page is not
        /// shown.
        /// </summary>
        private async Task SubmitOtp(string pinId, string verificationCode)
        {
            await _accountService.ConfirmResetPassword(pinId, Username, verificationCode);
            // Reached only if the reset is confirmed. A failed confirmation throws first and leaves
            // fingerprint sign-in as it was.
            DisableFingerprintIfAccountsMatch();
            _analyticsService.TrackEvent("Submit Reset Password OTP");

            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                { "ContinueButtonText", "DONE" },
                { "PageTitle", string.Empty },
                { "Heading", "Password updated!" },
                { "Message", "You’ve successfully reset your password." },
                { "HasNavigationBar", false },
                { "OnContinue", _onCompleted }
            });
        }

        /// <summary>
        /// Clears the stored biometric account and the setting when the reset account is the one
        /// last signed in on this device, the account the biometric is linked to.
        /// </summary>
        private void DisableFingerprintIfAccountsMatch()
        {
            if (!string.Equals(Username, _localAppSettings.Username, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The stored biometric account is deleted and the setting is switched off together, so
            // the setting never stays on without an account to sign in with.
            _biometricAccountStore.Delete();
            _localAppSettings.BiometricAuthenticationEnabled = false;
        }

        private async Task<string> ResendOtp()
        {
            try
            {
                // Uses the Username and Password still held from the first request, so the resent
                // PIN belongs to the same reset.
                var result = await _accountService.ResetPassword(Username, Password, true);

                _analyticsService.TrackEvent("Resubmit Reset Password OTP");
                // Only the new pin id is returned. The caller receives it in place of the earlier
                // one.
                return result.PinId;
            }
            catch (Exception ex)
            {
                // The error is shown here and not rethrown, so the caller gets null rather than an
                // exception.
                await _navigationService.ShowErrorAsync(ex, pageTitle: "Forgot password", heading: "Error resending otp");
            }

            return null;
        }

        private async Task Completed(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("forgot_password_update_done");

            // Uses the navigation service supplied by the success page rather than the injected
            // one. The absolute path starting with "/" makes Prism rebuild the navigation stack
            // from the login page, so back navigation cannot return to the reset screens.
            await navigationService.NavigateAsync("/NavigationPage/LoginPage");
        }
    }
}
