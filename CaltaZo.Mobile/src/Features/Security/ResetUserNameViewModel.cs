/*
 * Runs a username (email address) change: it validates the new address and its confirmation, asks
 * the account service to change the username, then opens a generic OTP page with a PIN id and
 * delegates for submit and resend. Submitting the OTP confirms the change and opens a success
 * page, whose continue delegate signs the user out and resets navigation to the login page.
 * Analytics events reuse the source and route captured in Initialize, so events sent before
 * Initialize carry null values. The username read from settings at construction feeds the
 * validator that rejects reusing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Security
{
    public class ResetUserNameViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly AccountService _accountService;
        private readonly UserService _userService;
        /// <summary>
        /// Read once from settings at construction; UserExistingEmailAddress compares
        /// NewEmailAddress against it.
        /// </summary>
        private readonly string _currentEmailAddress;
        private string _newEmailAddress;
        private string _confirmNewEmailAddress;
        /// <summary>
        /// These delegates are built once in the constructor and passed as navigation parameters,
        /// so the OTP and success pages call back into this instance's private methods.
        /// </summary>
        private readonly Func<string, string, Task> _onSubmit;
        private readonly Func<Task<string>> _onResend;
        private readonly Func<INavigationService, Task> _onCompleted;
        private string _navigationSource;
        private string _navigationRoute;

        public ICommand SubmitUpdateRequestCommand { get; }

        public ResetUserNameViewModel(UserService userService, AccountService accountService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, ILocalAppSettings appSettings)
          : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _accountService = accountService;
            _userService = userService;
            _currentEmailAddress = appSettings.Username;
            SubmitUpdateRequestCommand = new AsyncCommand(new Func<Task>(SubmitUpdateRequest));

            _onSubmit = async (pinId, pin) =>
            {
                await SubmitOtp(pinId, pin);
            };

            _onResend = async () =>
            {
                return await ResendOtp();
            };

            _onCompleted = async navService =>
            {
                await SignOutUser(navService);
            };
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The cast expects the injected analytics service to be a CombinedAnalyticsService;
            // any other implementation throws InvalidCastException here.
            var combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;
            // A null or whitespace source is stored as an empty string, while the route is stored
            // as is and may be null.
            this._navigationSource = !string.IsNullOrWhiteSpace(combinedAnalyticsService.NavigationSource) ? combinedAnalyticsService.NavigationSource : "";
            this._navigationRoute = combinedAnalyticsService.NavigationRoute;
            _analyticsService.TrackEvent("reset_username_open", new Dictionary<string, object>() { { "source", _navigationSource }, { "route", _navigationRoute } });
        }

        /// <summary>
        /// The custom rule is found by the method name string, so renaming UserExistingEmailAddress
        /// needs this argument changed too.
        /// </summary>
        [Required(ErrorMessage = "Email address is required")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required e.g. name@example.com")]
        [CustomValidation(typeof(ResetUserNameViewModel), "UserExistingEmailAddress")]
        public string NewEmailAddress
        {
            get => _newEmailAddress;

            set
            {
                SetProperty(ref _newEmailAddress, value);
            }
        }


        [Required(ErrorMessage = "Confirm email address required")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required e.g. name@example.com")]
        [Validation.Compare(nameof(NewEmailAddress), ErrorMessage = "Email addresses do not match")]
        public string ConfirmNewEmailAddress
        {
            get => _confirmNewEmailAddress;

            // This is assigned directly rather than through SetProperty, so this setter raises no
            // property-change notification.
            set => _confirmNewEmailAddress = value;
        }

        private async Task SubmitUpdateRequest()
        {
            // Returns before the loading indicator or any server call when validation fails, so
            // the finally block is not reached.
            if (!ValidateProperties())
                return;

            try
            {
                await ShowLoading("Updating username...");

                // If this throws, no analytics event is sent and no navigation happens, but
                // finally still hides the loading indicator.
                var response = await ChangeUsername();

                _analyticsService.TrackEvent("submit_update_username", new Dictionary<string, object>() { { "source", _navigationSource }, { "route", _navigationRoute } });

                // The OTP page gets the returned PinId and the submit and resend delegates; the
                // caption shows the new address only in masked form.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", response.PinId },
                    { "HeaderCaption", "Reset username"},
                    { "OtpTitle", "Check your email!"},
                    { "OtpCaption", "We have sent a One Time PIN to " + FieldMasker.MaskEmail(NewEmailAddress) + "."},
                    { "OnSubmit", _onSubmit},
                    { "OnResend", _onResend},
                    { "StrictOtp", true},
                    { "DisableSmsDetection", true }
                });
            }
            catch (AccountAlreadyExistsException)
            {
                // A taken username becomes a field error on NewEmailAddress instead of an error
                // dialog; this catch must stay above the general Exception catch to be reached.
                SetPropertyError(nameof(NewEmailAddress), "This username is already in use");
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Username change", "Error changing username", null);
            }
            finally
            {
                await HideLoading();
            }

        }

        /// <summary>
        /// Submit and resend send the same request, each passing true as the second argument.
        /// </summary>
        private Task<RequestPinResult> ChangeUsername() => _accountService.ChangeUsername(NewEmailAddress, true);

        private async Task SubmitOtp(string pinId, string verificationCode)
        {
            // A failed confirmation throws out of this method to the OTP page that invoked the
            // delegate, skipping analytics and navigation.
            await _accountService.ConfirmChangedUsername(pinId, verificationCode);

            _analyticsService.TrackEvent("submit_username_otp", new Dictionary<string, object>() { { "source", _navigationSource }, { "route", _navigationRoute } });

            // Navigate to success page with sign out command
            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                { "ContinueButtonText", "LOGIN" },
                { "PageTitle", "Username changed" },
                { "Heading", "Username changed" },
                { "Message", "You successfully changed your username, please login to continue" },
                { "HasNavigationBar", false },
                { "OnContinue", _onCompleted }
            });
        }

        /// <summary>
        /// Requests a fresh PIN for the current NewEmailAddress and returns its id; on failure it
        /// shows an error and returns null to the OTP page.
        /// </summary>
        private async Task<string> ResendOtp()
        {
            try
            {
                var response = await _accountService.ChangeUsername(NewEmailAddress, true);
                _analyticsService.TrackEvent("Resend Reset Username OTP");
                return response.PinId;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Username change", "Error resending otp");
            }

            return null;
        }

        private async Task SignOutUser(INavigationService navigationService)
        {
            await ShowLoading("Signing user out...");

            try
            {
                _userService.SignOutAsync();
                _analyticsService.TrackEvent("Sign out user");

                // The loading indicator is hidden before navigating, and the catch hides it as
                // well, so each path dismisses it once.
                await HideLoading();

                // Navigate back to the login page
                await navigationService.NavigateAsync($"/NavigationPage/{nameof(LoginPage)}");
            }
            catch (Exception ex)
            {
                await HideLoading();
                await navigationService.ShowErrorAsync(ex, "Username change", "Error signing user out");
            }
        }
        public static ValidationResult UserExistingEmailAddress(object value, ValidationContext context)
        {
            if (!string.IsNullOrEmpty(value?.ToString()) && ((ResetUserNameViewModel)context.ObjectInstance)._currentEmailAddress.Equals(value))
            {
                // The error is attached to the validated member only when the context names one;
                // otherwise it has no member names.
                return new ValidationResult("Please choose a new email address", context.MemberName != null ? new[] { context.MemberName } : null);
            }

            return ValidationResult.Success;
        }
    }
}
