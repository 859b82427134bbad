/*
 * Drives a password-change screen. It validates the old, new and confirm fields, asks the account
 * service to change the password, and receives a PIN id. It then opens a generic OTP page and
 * hands it delegates. Submitting on that page confirms the change and opens a success page, whose
 * continue delegate sends the user to login. Resending repeats the change request with the stored
 * fields to get a fresh PIN id. Initialize must run first so that every analytics event carries
 * the source and route it captures.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Validation;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Security
{
    public class ResetPasswordViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly ILocalAppSettings _appSettings;
        private readonly IAnalyticsService _analyticsService;
        private readonly AccountService _accountService;
        private string _confirmNewPassword;
        private string _oldPassword;
        private string _newPassword;
        /// <summary>
        /// These delegates are built once in the constructor and passed through navigation
        /// parameters, so the OTP and success pages can call back into this instance and its
        /// current field values.
        /// </summary>
        private readonly Func<string, string, Task> _onSubmit;
        private readonly Func<Task<string>> _onResend;
        private readonly Func<INavigationService, Task> _onCompleted;
        private string _navigationSource;
        private string _navigationRoute;

        public ResetPasswordViewModel(
            AccountService accountService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            ILocalAppSettings appSettings)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _appSettings = appSettings;
            _analyticsService = analyticsService;
            _accountService = accountService;

            SubmitUpdateRequestCommand = new AsyncCommand(SubmitUpdateRequest);
            SetOldPasswordVisibilityCommand = new Command(SetOldPasswordVisibility);
            SetNewPasswordVisibilityCommand = new Command(SetNewPasswordVisibility);
            SetConfirmPasswordVisibilityCommand = new Command(SetConfirmPasswordVisibility);

            _onSubmit = async (pinId, pin) => await SubmitOtp(pinId, pin);
            _onResend = async () => await ResendOtp();
            _onCompleted = async (navService) => await Completed(navService);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The hard cast requires the injected analytics service to be a
            // CombinedAnalyticsService; any other implementation throws InvalidCastException here.
            var analytics = (CombinedAnalyticsService)_analyticsService;
            // A null or whitespace-only source such as "  " becomes "". The route is copied as it
            // is and may be null.
            _navigationSource = !string.IsNullOrWhiteSpace(analytics.NavigationSource)
                ? analytics.NavigationSource
                : "";
            _navigationRoute = analytics.NavigationRoute;

            _analyticsService.TrackEvent("reset_password_open", new Dictionary<string, object>
            {
                { "source", _navigationSource },
                { "route", _navigationRoute }
            });
        }

        [Required(ErrorMessage = "Old password is required")]
        public string OldPassword
        {
            get => _oldPassword;
            set => SetProperty(ref _oldPassword, value);
        }

        [Required(ErrorMessage = "New password is required")]
        [PasswordComplexity]
        public string NewPassword
        {
            get => _newPassword;
            set => SetProperty(ref _newPassword, value);
        }

        [Required(ErrorMessage = "Confirm password is required")]
        [CaltaZo.Mobile.Validation.Compare(nameof(NewPassword), ErrorMessage = "Passwords do not match")]
        public string ConfirmNewPassword
        {
            get => _confirmNewPassword;
            set => SetProperty(ref _confirmNewPassword, value);
        }

        public ICommand SubmitUpdateRequestCommand { get; }

        /// <summary>
        /// All three password fields start masked.
        /// </summary>
        private bool _isOldPasswordHidden = true;
        public bool IsOldPasswordHidden
        {
            get => _isOldPasswordHidden;
            set => SetProperty(ref _isOldPasswordHidden, value);
        }

        public ICommand SetOldPasswordVisibilityCommand { get; }

        private bool _isNewPasswordHidden = true;
        public bool IsNewPasswordHidden
        {
            get => _isNewPasswordHidden;
            set => SetProperty(ref _isNewPasswordHidden, value);
        }

        public ICommand SetNewPasswordVisibilityCommand { get; }

        private bool _isConfirmPasswordHidden = true;
        public bool IsConfirmPasswordHidden
        {
            get => _isConfirmPasswordHidden;
            set => SetProperty(ref _isConfirmPasswordHidden, value);
        }

        public ICommand SetConfirmPasswordVisibilityCommand { get; }

        /// <summary>
        /// Each toggle flips only its own flag; for example, true becomes false and the old
        /// password is shown.
        /// </summary>
        private void SetOldPasswordVisibility()
        {
            IsOldPasswordHidden = !IsOldPasswordHidden;
        }

        private void SetNewPasswordVisibility()
        {
            IsNewPasswordHidden = !IsNewPasswordHidden;
        }

        private void SetConfirmPasswordVisibility()
        {
            IsConfirmPasswordHidden = !IsConfirmPasswordHidden;
        }

        private async Task SubmitUpdateRequest()
        {
            // If validation fails, nothing is sent and no loading indicator appears.
            if (!ValidateProperties())
                return;

            try
            {
                // The finally block hides this indicator on every path after this point, including
                // both field-error paths and the error dialog.
                await ShowLoading("Updating password...");

                var pinResult = await ChangePassword();

                // The analytics event and the OTP navigation happen only if ChangePassword
                // returned without throwing.
                _analyticsService.TrackEvent("update_user_password", new Dictionary<string, object>
                {
                    { "source", _navigationSource },
                    { "route", _navigationRoute }
                });

                // The email shown on the OTP page is masked from the stored username, not taken
                // from the password fields.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", pinResult.PinId },
                    { "HeaderCaption", "Reset password" },
                    { "OtpTitle", "Check your email!" },
                    { "OtpCaption", $"We have sent a One Time PIN to {FieldMasker.MaskEmail(_appSettings.Username)}." },
                    { "OnSubmit", _onSubmit },
                    { "OnResend", _onResend },
                    { "StrictOtp", true },
                    { "DisableSmsDetection", true }
                });
            }
            catch (PasswordComplexityException)
            {
                // Known failures become inline errors on the matching field instead of a dialog.
                // These specific catches must stay ahead of the general Exception catch.
                SetPropertyError(nameof(NewPassword), "Password is not sufficiently complex");
            }
            catch (IncorrectPasswordException)
            {
                SetPropertyError(nameof(OldPassword), "Password is incorrect");
            }
            catch (Exception ex)
            {
                // Any other failure is shown as an error dialog, and the user stays on this
                // screen.
                await _navigationService.ShowErrorAsync(ex, "Password change", "Error resetting password");
            }
            finally
            {
                await HideLoading();
            }
        }

        private Task<RequestPinResult> ChangePassword()
        {
            // This returns the pending request's PIN id, which the OTP page needs to confirm the
            // change.
            return _accountService.ChangePassword(OldPassword, NewPassword, true);
        }

        private async Task SubmitOtp(string pinId, string verificationCode)
        {
            // If confirmation throws, no event is tracked and no navigation happens; the exception
            // goes back to the OTP page that invoked the delegate.
            await _accountService.ConfirmChangedPassword(pinId, verificationCode);

            _analyticsService.TrackEvent("submit_password_otp", new Dictionary<string, object>
            {
                { "source", _navigationSource },
                { "route", _navigationRoute }
            });

            // The continue delegate is passed so that the success page's button runs Completed
            // with that page's navigation service.
            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                { "ContinueButtonText", "DONE" },
                { "PageTitle" , string.Empty },
                { "Heading", "Password updated!" },
                { "Message", "You’ve successfully reset your password." },
                { "HasNavigationBar", false },
                { "OnContinue", _onCompleted }
            });
        }

        private async Task<string> ResendOtp()
        {
            try
            {
                // Resending repeats the whole change request with the current OldPassword and
                // NewPassword values, and returns the new PIN id to the OTP page.
                var result = await _accountService.ChangePassword(OldPassword, NewPassword, true);
                _analyticsService.TrackEvent("Resubmit Password OTP", null);
                return result.PinId;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Password change", "Error resending otp");
            }

            // After a failure the error has already been shown, and the OTP page receives null
            // instead of a PIN id.
            return null;
        }

        private async Task Completed(INavigationService navigationService)
        {
            // The leading slash makes Prism navigate absolutely, resetting the stack so the user
            // cannot go back into the reset flow.
            await navigationService.NavigateAsync("/NavigationPage/LoginPage");
        }
    }
}
