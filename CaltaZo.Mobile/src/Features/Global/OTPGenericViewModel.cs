/*
 * Backs a reusable screen where the user types in or receives a one-time pin. The screen that
 * opens it passes in submit and resend callbacks, the first pin id and its captions. Initialize
 * stores these unless the page is reached by back navigation, and it starts the SMS retriever.
 * Unless detection is disabled, it also subscribes to "ReceivedOTP" messages, which ParseOtpSms
 * turns into Pin. SubmitOtp validates Pin and hands the pin id and Pin to the submit callback,
 * turning failures into field errors or an error page. ResendPin gets a new pin id, which later
 * submits use, and OnNavigatedFrom drops the message subscription.
 */
using Microsoft.AppCenter.Analytics;
using CaltaZo.Mobile.Features.Signup;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Registration;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    [ExcludeFromCodeCoverage]
    public class OTPGenericViewModel : BaseViewModel, IInitialize, INavigationAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IHashService _hashService;
        private readonly RegistrationService _registrationService;
        private readonly ISmsRetrieverService _smsRetrieverService;

        /// <summary>
        /// Called with the current pin id and the entered pin. If it is null, submitting does
        /// nothing after validation passes.
        /// </summary>
        private Func<string, string, Task> _onSubmit;
        /// <summary>
        /// Returns the pin id of the newly sent pin, which replaces _pinId.
        /// </summary>
        private Func<Task<string>> _onResend;

        private string _headerCaption;
        private string _otpCaption;
        private string _fullPin;
        /// <summary>
        /// Passed as the first argument to _onSubmit and replaced after each successful resend.
        /// </summary>
        private string _pinId;

        private string _otpTitle;
        private bool _strictOtp;

        private bool _disableSmsDetection;

        public ICommand IncorrectDetailsCommand { get; }
        public ICommand ResendOtpCommand { get; }
        public ICommand SubmitOtpCommand { get; }
        public ICommand CallCaltazoCommand { get; }

        public OTPGenericViewModel(IAnalyticsService analyticsService,
                            INavigationService navigationService,
                            IPopupNavigation popupNavigation,
                            IHashService hashService,
                            RegistrationService registrationService,
                            ISmsRetrieverService smsRetrieverService
                            ) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _hashService = hashService;
            _registrationService = registrationService;
            _smsRetrieverService = smsRetrieverService;

            IncorrectDetailsCommand = new AsyncCommand(IncorrectDetails);
            SubmitOtpCommand = new AsyncCommand(SubmitOtp);
            ResendOtpCommand = new AsyncCommand(ResendPin);
            CallCaltazoCommand = new AsyncCommand(CallCaltazo);
        }


        public void Initialize(INavigationParameters parameters)
        {
            // The setup runs only when the page is not reached by going back, so the stored
            // callbacks, pin id and captions are not overwritten.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _smsRetrieverService.StartSMSRetrieverReceiver();

                _onResend = parameters.GetValue<Func<Task<string>>>("OnResend");
                _onSubmit = parameters.GetValue<Func<string, string, Task>>("OnSubmit");
                _pinId = parameters.GetValue<string>("PinId");

                HeaderCaption = parameters.GetValue<string>("HeaderCaption");
                OtpCaption = parameters.GetValue<string>("OtpCaption");
                StrictOtp = parameters.GetValue<bool>("StrictOtp");
                DisableSmsDetection = parameters.GetValue<bool>("DisableSmsDetection");
                OtpTitle = parameters.GetValue<string>("OtpTitle");

                if (!DisableSmsDetection)
                {
                    // The message payload is the SMS text, and ParseOtpSms extracts the pin from
                    // it.
                    MessagingCenter.Subscribe<string>(this, "ReceivedOTP", ParseOtpSms);
                }
            }
        }

        public string HeaderCaption
        {
            get => _headerCaption;
            set => SetProperty(ref _headerCaption, value);
        }

        public string OtpCaption
        {
            get => _otpCaption;
            set => SetProperty(ref _otpCaption, value);
        }

        public bool StrictOtp
        {
            get => _strictOtp;
            set => SetProperty(ref _strictOtp, value);
        }

        public string OtpTitle
        {
            get => _otpTitle;
            set => SetProperty(ref _otpTitle, value);
        }

        public bool DisableSmsDetection
        {
            get => _disableSmsDetection;
            set => SetProperty(ref _disableSmsDetection, value);
        }

        /// <summary>
        /// Both attributes apply to Pin. ValidatePin requires exactly six characters, whatever
        /// StrictOtp is set to.
        /// </summary>
        [Required(ErrorMessage = "OTP code required")]
        [CustomValidation(typeof(OTPGenericViewModel), nameof(ValidatePin))]
        public string Pin
        {
            get => _fullPin;
            set => SetProperty(ref _fullPin, value);
        }

        bool _pinValid = true;
        public bool PinValid
        {
            get => _pinValid;
            set => SetProperty(ref _pinValid, value);
        }

        private async Task CallCaltazo()
        {
            await CallOUTHelper.CallCaltaZo();
        }

        private async Task SubmitOtp()
        {
            // If validation fails, nothing is sent.
            if (!ValidateProperties())
            {
                return;
            }

            if (_onSubmit != null)
            {
                try
                {
                    await ShowLoading("Verifying OTP...");
                    await _onSubmit(_pinId, Pin);
                }
                catch (InvalidAccountOrPinException ex)
                {
                    // Known pin failures are shown on the Pin field, so the user stays on the page
                    // and can retry or resend.
                    SetPropertyError(nameof(Pin), "The pin you entered is incorrect, please try again.");
                }
                catch (PinExpiredException ex)
                {
                    SetPropertyError(nameof(Pin), "This pin has expired, please request a new pin.");
                }
                catch (Exception ex)
                {
                    // Any other failure is turned into a heading and message, and the ErrorView is
                    // shown modally through a "../" relative navigation.
                    var errorParameters = Framework.NavigationServiceExtensions.GetErrorResultParametersForException(ex, null, null, ex.Message, PageBehaviour.Pop);

                    await _navigationService.NavigateAsync("../ErrorView", new NavigationParameters
                    {
                        { "PageTile", "OTP" },
                        { "Heading", errorParameters.Heading },
                        { "Message", errorParameters.Message }
                    }, useModalNavigation: true);
                }
                finally
                {
                    // Runs on every path, including the error cases, so the loading indicator is
                    // always removed.
                    await HideLoading();
                }
            }
        }

        public void ParseOtpSms(string message)
        {
            // StrictOtp looks for exactly six digits, and otherwise exactly four. The guards
            // reject digits that are part of a longer run or followed by "/". For example, "Your
            // pin is 4821" gives 4821 in non-strict mode, but "98765" gives no match.
            var regex = new Regex(StrictOtp ? @"(?<!\d)\d{6}(?!\d|/)" : @"(?<!\d)\d{4}(?!\d|/)", RegexOptions.Compiled);
            var match = regex.Match(message);

            // When nothing matches, Pin keeps its current value.
            if (match.Success)
            {
                Pin = match.Value;
            }
        }

        #region Resend Pin
        private async Task<string> ResendPin()
        {
            // The old pin and its error are cleared before a new pin is requested.
            Pin = string.Empty;
            ClearPropertyError(nameof(Pin));

            if (_onResend != null)
            {
                _analyticsService.TrackEvent("login_otp_resend");
                await ShowLoading("Re-sending pin...");

                string newPinId;
                try
                {
                    // The retriever is restarted so the SMS carrying the new pin can be detected.
                    _smsRetrieverService.StartSMSRetrieverReceiver();
                    newPinId = await _onResend();
                }
                finally
                {
                    await HideLoading();
                }
                // This is reached only if _onResend succeeds. If it throws, the loading indicator
                // is still hidden, the exception propagates and the old pin id is kept.
                _pinId = newPinId;

                return newPinId;
            }

            return null;
        }
        #endregion Resend Pin

        #region Incorrect Details
        private async Task IncorrectDetails()
        {
            _analyticsService.TrackEvent("login_incorrect_details", new Dictionary<string, object>
            {
                { "source", "otp" }
            });

            // Opens the call-back screen with the policy number held by the registration service.
            await _navigationService.NavigateAsync<CallMeBackView>(new NavigationParameters
            {
                { "PolicyNumber", _registrationService.UserInformation.PolicyNumber }
            });
        }

        /// <summary>
        /// An empty value gives "Pin is required." and a value such as "1234" gives "Please enter
        /// the full pin." Only a six-character value passes. When the context has a member name,
        /// the error is tied to that member.
        /// </summary>
        public static ValidationResult ValidatePin(object value, ValidationContext context)
        {
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                if (value.ToString().Length != 6)
                {
                    return new ValidationResult("Please enter the full pin.", context.MemberName is null ? null : new[] { context.MemberName });
                }
            }
            else
            {
                return new ValidationResult("Pin is required.", context.MemberName is null ? null : new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }
        #endregion Incorrect Details

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Unsubscribing when the page is left stops later SMS messages from changing this
            // instance's Pin.
            MessagingCenter.Unsubscribe<string>(this, "ReceivedOTP");
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
