/*
 * Drives the login screen: it holds the chosen login mode, the entered ID number, username and
 * password, and the error text bound by the page, and turns button taps into commands. A login tap
 * validates the fields for the active mode, signs in either by ID number through a shared
 * registration helper or by username and password through the user service, and then resumes any
 * recent panic assistance session. Failures arrive as typed exceptions, which are turned into
 * on-page errors, an OTP verification flow, biometric clean-up or an upgrade screen. On the first
 * appearance the page revives a recent session, retires legacy biometric data and then starts
 * biometric login, while the static validators read the current mode from the instance being
 * validated.
 */
using AiForms.Layouts;
using Microsoft.Extensions.Configuration;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Framework.Interfaces;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.AppModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using CaltaZo.Mobile.Framework.Enums;
using CaltaZo.Mobile.Services.AccountStore;
using Permissions = Xamarin.Essentials.Permissions;
using CaltaZo.Mobile.Services.Dialogs;
using CaltaZo.Mobile.Services.Permissions;
using System.Text;
using Serilog;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Validation;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Features.Signup;
using System.ComponentModel.DataAnnotations;
using EmailAddressAttribute = System.ComponentModel.DataAnnotations.EmailAddressAttribute;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Features.Security;

namespace CaltaZo.Mobile.Features.Login
{
    public partial class LoginPageViewModel : BaseViewModel, IInitialize, IPageLifecycleAware
    {
        /// <summary>
        /// Services are injected once in the constructor and kept for the view model's lifetime;
        /// several are passed on unchanged to the shared registration helper calls.
        /// </summary>
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly INavigationService _navigationService;
        private readonly RegistrationService _registrationService;
        private readonly IHashService _hashService;
        private readonly IPanicAssistIncidentService _panicAssistIncidentService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly IUserNotificationPermission _userNotificationPermission;
        private readonly ICustomDialogService _customDialogService;
        private readonly IBatteryInfo _batteryInfo;

        /// <summary>
        /// Login mode flags, set together by SetLoginType. Out-id mode is also on during biometric
        /// login, and both flags are false for policy-number login.
        /// </summary>
        private bool _isOutIdLogin;
        private bool _isIdNumberLogin;

        /// <summary>
        /// Set on the first OnAppearing so that session revival, the legacy check and biometric
        /// login run once per view model, while the biometric capability check runs on every
        /// appearance.
        /// </summary>
        private bool _hasAppeared = false;

        private string _identityNumber;
        private string _username;
        private string _password;

        private bool _isErrorVisible;
        /// <summary>
        /// Starts true so the password field is masked until SetPasswordVisibility flips it.
        /// </summary>
        private bool _isPasswordHidden = true;
        private string _errorMessage = "";
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocationService _locationService;
        private readonly AccountService _accountService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly UserService _userService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IPopupNavigation _popupNavigation;


        /// <summary>
        /// ValidateIdNumber only requires a value while IsIdNumberLogin is true, so an empty ID
        /// number passes validation during out-id login.
        /// </summary>
        [IDNumber(nameof(IsIdNumberLogin), true)]
        [CustomValidation(typeof(LoginPageViewModel), "ValidateIdNumber")]
        public string IdentityNumber
        {
            get => _identityNumber;
            set => SetProperty(ref _identityNumber, value);
        }

        public bool IsOutIdLogin
        {
            get => _isOutIdLogin;
            set => SetProperty(ref _isOutIdLogin, value);
        }

        public bool IsIdNumberLogin
        {
            get => _isIdNumberLogin;
            set => SetProperty(ref _isIdNumberLogin, value);
        }

        /// <summary>
        /// ValidateUsername requires a value only in out-id mode; the email format rule is a
        /// separate attribute.
        /// </summary>
        [CustomValidation(typeof(LoginPageViewModel), "ValidateUsername")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required")]
        public string Username
        {
            get => _username;
            set
            {
                // Any edit to the username hides the previous login error, so a stale mismatch
                // message does not stay on screen while the user retypes.
                this.IsErrorVisible = false;
                this.ErrorMessage = String.Empty;
                SetProperty(ref _username, value);
                ErrorMessage = "";
                this.IsErrorVisible = false;
            }
        }

        [CustomValidation(typeof(LoginPageViewModel), "ValidatePassword")]
        public string Password
        {
            get => _password;
            set
            {
                // As with Username, typing a password clears the last error shown.
                this.IsErrorVisible = false;
                this.ErrorMessage = string.Empty;
                SetProperty(ref _password, value);
            }
        }

        public bool IsPasswordHidden
        {
            get => _isPasswordHidden;
            set => SetProperty(ref _isPasswordHidden, value);
        }

        public bool IsErrorVisible
        {
            get => _isErrorVisible;
            set
            {
                // Prism's SetProperty does not notify when the value is unchanged; the extra
                // RaisePropertyChanged notifies the page even then, for example when the same flag
                // value is set twice in a row.
                SetProperty(ref _isErrorVisible, value);
                RaisePropertyChanged(nameof(IsErrorVisible));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                // Same pattern as IsErrorVisible: the explicit notification fires even when the
                // new text equals the old.
                SetProperty(ref _errorMessage, value);
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public ICommand LoginWithCredentialsCommand { get; }
        public ICommand ForgotPasswordCommand { get; }
        public ICommand IdNumberCommand { get; }
        public ICommand OutIdCommand { get; }
        public ICommand CreateOUTIDCommand { get; }
        public ICommand NoIdCommand { get; }
        public ICommand CallCaltazo { get; }
        public ICommand BiometricLoginCommand { get; }
        public ICommand SetPasswordVisibilityCommand { get; }

        public LoginPageViewModel(
            AccountService accountService,
            UserService userService,
            IAnalyticsService analyticsService,
            IPageDialogService dialogService,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            ILocalAppSettings appSettings,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            RegistrationService registrationService,
            IHashService hashService,
            IPanicAssistIncidentService panicAssistIncidentService,
            IEventAggregator eventAggregator,
            IBiometricAccountStore biometricAccountStore,
            IActivityRecognitionPermission activityRecognitionPermission,
            IUserNotificationPermission userNotificationPermission,
            ICustomDialogService customDialogService,
            IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _panicAssistUserService = panicAssistUserService;
            _navigationService = navigationService;
            _registrationService = registrationService;
            _hashService = hashService;
            _panicAssistIncidentService = panicAssistIncidentService;
            _eventAggregator = eventAggregator;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _userNotificationPermission = userNotificationPermission;
            _customDialogService = customDialogService;
            _batteryInfo = batteryInfo;
            _analyticsService = analyticsService;
            _locationService = locationService;
            _accountService = accountService;
            _pageDialogService = dialogService;
            _userService = userService;
            _localAppSettings = appSettings;
            _popupNavigation = popupNavigation;
            // Async handlers are wrapped in AsyncCommand and synchronous toggles in Command; each
            // command delegates to a single method or helper call.
            LoginWithCredentialsCommand = new AsyncCommand(LoginUserAsync);
            ForgotPasswordCommand = new AsyncCommand(ForgotPasswordTapped);
            IdNumberCommand = new Command(IdNumberTapped);
            OutIdCommand = new Command(OutIdTapped);
            CreateOUTIDCommand = new AsyncCommand(CreateOutId);
            NoIdCommand = new AsyncCommand(NoIdTapped);
            SetPasswordVisibilityCommand = new Command(SetPasswordVisibility);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
            BiometricLoginCommand = new AsyncCommand(BiometricLogin);

            // The last saved username is prefilled, and going through the property setter also
            // clears the error state. The page then opens in ID number mode.
            Username = _localAppSettings.Username;
            SetLoginType(LoginType.IdNumber);
        }

        /// <summary>
        /// async void because the Prism interface returns void, so the navigation caller does not
        /// wait for it. Publishes whether panic assistance is set up locally so subscribers can
        /// update, then resets analytics helper flags left from an earlier attempt.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackEvent("login_page_land");
            bool equipped = await _panicAssistUserService.HasPanicAssistanceLocal();
            _eventAggregator.GetEvent<AuraRegistrationStatusChanged>().Publish(equipped);
            AnalyticsHelper.ResetHelperProperties();
        }

        private void SetLoginType(LoginType loginType)
        {
            // Maps one LoginType onto the bound flags and analytics flags. Example: Biometric
            // gives IsOutIdLogin true and IsIdNumberLogin false, so validation and LoginUserAsync
            // treat it like out-id login; PolicyNumber leaves both bound flags false.
            IsOutIdLogin = loginType == LoginType.OutId || loginType == LoginType.Biometric;
            IsIdNumberLogin = loginType == LoginType.IdNumber;
            AnalyticsHelper.IsIdNumberLogin = loginType == LoginType.IdNumber;
            AnalyticsHelper.IsPolicyNumberLogin = loginType == LoginType.PolicyNumber;
            AnalyticsHelper.IsBiometricLogin = loginType == LoginType.Biometric;
        }

        private void SetPasswordVisibility()
        {
            IsPasswordHidden = !IsPasswordHidden;
        }

        private async Task NoIdTapped()
        {
            _analyticsService.TrackEvent("no_rsa_id_select");
            // Opens policy-number registration; no state on this view model changes.
            await _navigationService.NavigateAsync<RegisterPolicyNumberView>();
        }

        private async Task CreateOutId()
        {
            _analyticsService.TrackEvent("login_create_out_id_select");

            // Opens the same registration page that CompleteLogin uses when a login result reports
            // RegistrationRequired.
            await _navigationService.NavigateAsync<RegisterWithPolicyOrIDView>();
        }

        private void OutIdTapped()
        {
            _analyticsService.TrackEvent("out_id_toggle");
            // Switching mode changes which fields the static validators require.
            SetLoginType(LoginType.OutId);
        }

        private void IdNumberTapped()
        {
            _analyticsService.TrackEvent("id_login_toggle");
            SetLoginType(LoginType.IdNumber);
        }

        private async Task ForgotPasswordTapped()
        {
            _analyticsService.TrackEvent("login_forgot_password");
            await _navigationService.NavigateAsync<ForgotPasswordView>();
        }

        /// <summary>
        /// ID number login is handled entirely by the shared helper, which receives the services it
        /// needs and the entered IdentityNumber; anything it throws reaches the catch blocks in
        /// LoginUserAsync.
        /// </summary>
        private async Task LoginUsingIdNumber()
        {
            _analyticsService.TrackEvent("login_page_continue", new Dictionary<string, object> { ["option"] = "rsa_id" });
            await IdNumberRegistrationHelper.LoginWithIdNumber(
                _navigationService,
                _analyticsService,
                _registrationService,
                _userService,
                _biometricAccountStore,
                _localAppSettings,
                _panicAssistUserService,
                _locationService,
                _hashService,
                _popupNavigation,
                _activityRecognitionPermission,
                _batteryInfo,
                IdentityNumber,
                false);

            // The notification permission is asked for only after the helper returns, so a login
            // that throws skips the prompt.
            if (await _userNotificationPermission.CheckStatusAsync() != PermissionStatus.Granted)
            {
                await _userNotificationPermission.RequestAsync();
            }
        }

        private async Task LoginUsingOutId()
        {
            _analyticsService.TrackEvent("login_page_continue", new Dictionary<string, object> { ["option"] = "out_id" });
            // Credentials are copied into the registration service first so they are available if
            // the login result sends the user into registration.
            _registrationService.UserInformation.Email = Username;
            _registrationService.UserInformation.Password = Password;

            // If LoginAsync throws, CompleteLogin is skipped and the exception reaches the
            // handlers in LoginUserAsync.
            TokenResponse loginResult = await _userService.LoginAsync(Username, Password);
            await CompleteLogin(loginResult);
        }

        private async Task CompleteLogin(TokenResponse loginResult)
        {
            // Shared by the out-id and biometric paths; the notification prompt comes before any
            // navigation.
            if (await _userNotificationPermission.CheckStatusAsync() != PermissionStatus.Granted)
            {
                await _userNotificationPermission.RequestAsync();
            }

            // When RegistrationRequired is set, the token data is copied into the registration
            // service and the registration page opens instead of finishing login.
            if (loginResult.RegistrationRequired)
            {
                _registrationService.SetUserInformation(loginResult);
                await _navigationService.NavigateAsync<RegisterWithPolicyOrIDView>();
            }
            else
            {
                // Otherwise the helper finishes the login with the current Username, Password and
                // IdentityNumber; on the biometric path these are whatever the fields currently
                // hold.
                await IdNumberRegistrationHelper.CompleteLogin(
                     _navigationService,
                     _registrationService,
                     _biometricAccountStore,
                     _localAppSettings,
                     _panicAssistUserService,
                     _locationService,
                     _analyticsService,
                     _popupNavigation,
                     _activityRecognitionPermission,
                     _batteryInfo,
                     Username,
                     Password,
                     IdentityNumber);
            }
        }

        /// <summary>
        /// Entry point of the login command. Runs validation, the mode-specific login and session
        /// revival in that order, and turns the three caught exception types into UI; any other
        /// exception propagates out of the command.
        /// </summary>
        private async Task LoginUserAsync()
        {
            try
            {
                if (IsOutIdLogin || IsIdNumberLogin)
                {
                    // The loading overlay appears only when a mode is active, but HideLoading in
                    // finally runs in every case.
                    await ShowLoading();
                }

                // Validate() applies the attributes and static validators above for the current
                // mode; on failure the method returns early and the finally block still runs.
                if (Validate())
                {
                    if (IsOutIdLogin)
                    {
                        // The failure reason is set before the attempt so analytics can report it
                        // if the login throws; ResetHelperProperties in finally clears it
                        // afterwards.
                        AnalyticsHelper.FailReasonMessage = "User failed out id login.";
                        await LoginUsingOutId();
                    }
                    else if (IsIdNumberLogin)
                    {
                        AnalyticsHelper.FailReasonMessage = "User failed Id number login.";
                        await LoginUsingIdNumber();
                    }
                }
                else
                {
                    return;
                }
                // Reached only after a login call returns without throwing; a recent panic
                // assistance session is then reopened.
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
                // Hides the overlay and clears the analytics flags whether login succeeded, failed
                // validation or threw.
                await HideLoading();
                AnalyticsHelper.ResetHelperProperties();
            }
        }

        /// <summary>
        /// An unverified account starts OTP verification, bad credentials show a fixed message that
        /// does not say which field was wrong, a locked account shows the exception's own message,
        /// and any other reason is only logged with no on-screen error.
        /// </summary>
        private async Task HandleLogonFailureException(LogonFailureException logonFailureException)
        {
            switch (logonFailureException.Reason)
            {
                case LogonFailureReason.AccountNotVerified:
                    await AccountNotVerified(logonFailureException.AccountId);
                    break;

                case LogonFailureReason.BadCredentials:
                    IsErrorVisible = true;
                    ErrorMessage = "The information provided does not match our records.";
                    break;

                case LogonFailureReason.AccountLocked:
                    IsErrorVisible = true;
                    ErrorMessage = logonFailureException.Message;
                    break;

                default:
                    Log.Error(logonFailureException, "An unhandled logon failure error occured");
                    break;
            }
        }

        private async Task HandleBiometricAuthenticationException(BiometricAuthenticationException exception)
        {
            // NotEnrolled, NoData and EnrolmentChanged all remove the stored biometric account and
            // turn the setting off; LockedOut keeps the account and only shows the error dialog.
            switch (exception.Reason)
            {
                case BiometricAvailabilityStatus.NotEnrolled:
                    Log.Warning(exception, "User has biometrics setup but scanner not available");
                    await DisableBiometrics();
                    break;

                case BiometricAvailabilityStatus.NoData:
                    Log.Warning(exception, "Biometric data not found");
                    await DisableBiometrics();
                    break;

                case BiometricAvailabilityStatus.EnrolmentChanged:
                    Log.Warning(exception, "Users biometric enrolment has changed");
                    await DisableBiometrics("Biometric enrolment on your device has changed. Please login with your OUT ID and re-enable biometrics.");
                    break;

                case BiometricAvailabilityStatus.LockedOut:
                    Log.Warning(exception, "biometrics locked out");
                    // Loading is hidden before the dialog so the overlay does not cover it.
                    await HideLoading();
                    await ShowBiometricsAuthErrorDialog();
                    break;

                default:
                    Log.Warning(exception, "Error logging in with biometrics");
                    break;
            }
        }

        /// <summary>
        /// Opens a generic unsupported-feature page configured only by navigation parameters; the
        /// keys must match what that page reads.
        /// </summary>
        private async Task HandleUpgradeRequiredException()
        {
            _analyticsService.TrackEvent("Login Failed Unsupported Version");
            await _navigationService.NavigateAsync<UnsupportedAppFeatureView>(new NavigationParameters
            {
                { "PageTitle", "Unsupported Version" },
                { "Heading", "Update Required" },
                { "Message", "The current version of your app is out of date, please update now to enjoy all the latest features." },
                { "PrimaryButtonText", "Update" },
            });
        }

        /// <summary>
        /// Requests a one-time PIN for the account and opens the generic OTP page, passing two
        /// callbacks through navigation parameters: onSubmit confirms the account and retries
        /// out-id login, onResend requests a new PIN and returns its id.
        /// </summary>
        private async Task AccountNotVerified(string accountId)
        {
            await ShowLoading("Sending Otp...");

            try
            {
                // The PinId from this request is handed to the OTP page, which passes it back to
                // onSubmit with the entered PIN.
                RequestPinResult resetPinResult = await _accountService.RequestPin(accountId, true);

                Func<string, string, Task> onSubmit = async (string pinId, string pin) =>
                {
                    await VerifyAccountSubmitOtp(pinId, pin, accountId);
                };

                Func<Task<string>> onResend = async () =>
                {
                    return await ResendOtp(accountId);
                };

                // The caption shows the username masked by FieldMasker; the callback and flag keys
                // must match what the OTP page reads.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", resetPinResult.PinId },
                    { "HeaderCaption", "Log in/ Join" },
                    { "OtpTitle", "Check your email!" },
                    { "OtpCaption", $"We have sent a One Time PIN to {FieldMasker.MaskEmail(Username)}." },
                    { "OnSubmit", onSubmit },
                    { "OnResend", onResend },
                    { "StrictOtp", true },
                    { "DisableSmsDetection", true }
                });
            }
            catch (InvalidAccountOrPinException exception)
            {
                // Specific exceptions are caught before the general one so each gets its own
                // message; all three show the error page with PageBehaviour.Pop.
                await _navigationService.ShowErrorAsync(new Exception("Account not found."), "Signup Otp", behaviour: PageBehaviour.Pop);
            }
            catch (KeyNotFoundException exception)
            {
                await _navigationService.ShowErrorAsync(new KeyNotFoundException("Could not send PIN to the selected contact."), "Signup Otp", behaviour: PageBehaviour.Pop);
            }
            catch (Exception exception)
            {
                await _navigationService.ShowErrorAsync(exception, "Signup Otp", "Account verification failed", behaviour: PageBehaviour.Pop);
            }
            finally
            {
                // Hides the sending overlay on success and failure alike; on success the OTP page
                // is already open by then.
                await HideLoading();
            }
        }

        private async Task VerifyAccountSubmitOtp(string pinId, string pin, string accountId)
        {
            // If confirmation throws, the login below does not run.
            await _accountService.ConfirmAccountAsync(accountId, pinId, pin);
            // Retries login with the Username and Password still held by this view model, so the
            // verified account signs in without re-entry.
            await LoginUsingOutId();
        }

        private async Task<string> ResendOtp(string accountId)
        {
            try
            {
                // Each resend produces a new PinId; the OTP page uses the returned value for the
                // next submit.
                RequestPinResult result = await _accountService.RequestPin(accountId, true);
                return result.PinId;
            }
            catch (Exception e)
            {
                // On failure the error is shown and an empty id is returned instead of throwing
                // into the OTP page.
                await _navigationService.ShowErrorAsync(e, "Login", "Error resending account creation otp", behaviour: PageBehaviour.Pop);
                return String.Empty;
            }
        }

        /// <summary>
        /// Prompts for biometrics to release the stored token, then logs in with that token and the
        /// saved AuthCode. A null or empty token is treated as a cancelled scan and nothing else
        /// happens.
        /// </summary>
        private async Task LoginWithBiometrics()
        {
            _analyticsService.TrackEvent("login_biometrics_scan_start");
            ErrorMessage = String.Empty;

            string token = await _biometricAccountStore.FindAccount("Biometric Authentication", "Please authenticate to log in.", false, "Cancel", "Fallback method");

            if (String.IsNullOrEmpty(token))
            {
                _analyticsService.TrackEvent("login_biometrics_scan_cancel");
                return;
            }
            _analyticsService.TrackEvent("login_biometrics_scan_success");
            // The AuthCode saved in local settings is needed alongside the token; without it
            // biometric login cannot proceed, so biometrics are disabled.
            var identityKey = _localAppSettings.AuthCode;

            if (String.IsNullOrEmpty(identityKey))
            {
                await DisableBiometrics();
                Log.Warning("Biometric authentication enabled but AuthCode not found in local app settings");
            }
            else
            {
                await ShowLoading("Logging in");
                // The mode switches to Biometric only after a successful scan, which also turns on
                // out-id mode for the page.
                SetLoginType(LoginType.Biometric);
                // Earlier registration data is cleared so a RegistrationRequired result starts
                // from this login's token alone.
                _registrationService.ClearUserInformation();
                TokenResponse loginResult = await _registrationService.BiometricLogin(token, identityKey);
                _analyticsService.SetUserId(loginResult.UserId);

                // The user service runs its own completion step only for registered users;
                // CompleteLogin then either opens registration or finishes through the helper.
                if (!loginResult.RegistrationRequired)
                {
                    await _userService.CompleteLogin(loginResult);
                }
                await CompleteLogin(loginResult);
            }
        }

        /// <summary>
        /// Removes the stored biometric account and turns the setting off before the dialog, so
        /// biometric login stays off until it is enabled again.
        /// </summary>
        private async Task DisableBiometrics(string errorMessage = null)
        {
            _analyticsService.TrackEvent("fingerprint_unavailable_popup_shown");
            _biometricAccountStore.Delete();
            _localAppSettings.BiometricAuthenticationEnabled = false;
            await HideLoading();
            await ShowBiometricsAuthErrorDialog();
        }

        /// <summary>
        /// Static so CustomValidation can call it by name; the value argument is ignored and
        /// Username is read from the instance being validated. Example: in ID number mode an empty
        /// username returns Success.
        /// </summary>
        public static ValidationResult ValidateUsername(object value, ValidationContext context)
        {
            LoginPageViewModel instance = (LoginPageViewModel)context.ObjectInstance;

            var userName = instance.Username;

            if (instance.IsOutIdLogin && string.IsNullOrEmpty(userName))
            {
                // The member name is attached when known so the error can be tied to its field;
                // otherwise no member names are given.
                return new ValidationResult("The username field is required.", context.MemberName != null ? new[] { context.MemberName } : null);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Same shape as ValidateUsername: the password is required only while IsOutIdLogin is
        /// true, which also covers biometric mode.
        /// </summary>
        public static ValidationResult ValidatePassword(object value, ValidationContext context)
        {
            LoginPageViewModel instance = (LoginPageViewModel)context.ObjectInstance;

            var password = instance.Password;

            if (instance.IsOutIdLogin && string.IsNullOrEmpty(password))
            {
                return new ValidationResult("The password field is required.", context.MemberName != null ? new[] { context.MemberName } : null);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Mirror of the other validators for ID number mode: an empty IdentityNumber fails only
        /// when IsIdNumberLogin is true.
        /// </summary>
        public static ValidationResult ValidateIdNumber(object value, ValidationContext context)
        {
            LoginPageViewModel instance = (LoginPageViewModel)context.ObjectInstance;

            var userNumber = instance.IdentityNumber;

            if (instance.IsIdNumberLogin && string.IsNullOrEmpty(userNumber))
            {
                return new ValidationResult("The Id number field is required.", context.MemberName != null ? new[] { context.MemberName } : null);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Called after a successful login and on first appearance. Does nothing unless the locally
        /// stored user information has an AuthCode and a last callout session exists.
        /// </summary>
        public async Task ReviveOrIfExistsPanicAssistanceSession()
        {
            var userAurainformation = await _panicAssistUserService.GetLocalUserAuraInformation();

            if (userAurainformation?.AuthCode == null)
            {
                return;
            }

            var session = await _panicAssistUserService.GetLastPanicAssistanceCallOutDetails();
            if (session != null)
            {
                // Only sessions updated within the last 24 hours, measured with local time, are
                // revived. Example: an update 23.5 hours ago gives 23.5 and is revived; one 24.1
                // hours ago is skipped.
                if ((DateTime.Now - session.LastUpdated).TotalHours <= 24)
                {
                    // Errors while reviving are logged with the session status and not rethrown,
                    // so they do not fail the login that called this.
                    try
                    {
                        await ShowLoading("Loading...");
                        await RevivePanicAssistanceSession(session);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception, "Failed to get panic assistance session that was in: {Status}", session.Status);
                    }
                    finally
                    {
                        await HideLoading();
                    }
                }
            }
        }

        private async Task RevivePanicAssistanceSession(Services.Api.Assist.PanicAssist.StorageModels.PanicAssistanceCalloutSession session)
        {
            var incident = await _panicAssistIncidentService.GetIncidentUpdate(session.Id);

            // A null CancelledByCustomer counts as not cancelled.
            bool cancelledByCustomer = incident.Callout.CancelledByCustomer.HasValue && incident.Callout.CancelledByCustomer.Value;

            // Any status other than "closed" and "Responder Completed" is treated as still active:
            // the session resumes, and the map opens unless the customer cancelled it.
            if (incident.Callout.Status != "closed" && incident.Callout.Status != "Responder Completed")
            {
                _panicAssistIncidentService.ResumeSession(session.Id);
                if (!cancelledByCustomer)
                {
                    await _navigationService.NavigateAsync<PanicAssistMapView>(new NavigationParameters { { "CallOutId", session.Id } });
                }
            }
            else
            {
                // A finished incident is stored locally with status "closed".
                await _panicAssistUserService.SavePanicAssistanceCallOutDetails(session.Id, "closed");
            }
        }

        private async Task LegacyAccountCheck()
        {
            try
            {
                // The legacy stored account is removed on every run, even when the legacy flag is
                // already off.
                _biometricAccountStore.RemoveLegacyAccount();

                if (_localAppSettings.LegacyBiometricAuthenticationEnabled)
                {
                    // The flag is cleared before the warning so the warning appears at most once.
                    _localAppSettings.LegacyBiometricAuthenticationEnabled = false;

                    await _navigationService.ShowErrorAsync("Biometric Login", "Warning",
                        "We’ve updated our biometric login process to make it even safer and easier for you to use our app. Please sign in using your OUT ID and reactivate your biometric access.",
                        behaviour: PageBehaviour.Pop, async (navService) =>
                        {
                            await navService.GoBackAsync();
                        });
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so OnAppearing still goes on to biometric login.
                Log.Error(ex, "Legacy account check");
            }
        }

        /// <summary>
        /// async void lifecycle callback, so Prism does not wait for it. The capability check runs
        /// on every appearance with its biometric exception only logged; the later steps run once,
        /// in order: revive a session, retire legacy biometric data, then start biometric login.
        /// </summary>
        public async void OnAppearing()
        {
            try
            {
                _biometricAccountStore.CanAuthenticate(true);
            }
            catch (BiometricAuthenticationException ba)
            {
                Log.Warning(ba, "Debug testing error");
            }

            if (_hasAppeared)
            {
                return;
            }

            _hasAppeared = true;

            await ReviveOrIfExistsPanicAssistanceSession();
            await LegacyAccountCheck();
            await BiometricLogin();
        }

        public void OnDisappearing()
        {
        }

        /// <summary>
        /// Each bare AppendLine adds a line break, so two in a row leave a blank line between the
        /// opening sentence and the steps.
        /// </summary>
        private async Task ShowBiometricsAuthErrorDialog()
        {
            var msg = new StringBuilder("We are unable to log you in using biometrics.");

            msg.AppendLine();
            msg.AppendLine();
            msg.AppendLine("To re-set your biometrics:");
            msg.AppendLine();
            msg.AppendLine(" - Log into the CaltaZo app");
            msg.AppendLine(" - Select Settings on the app menu");
            msg.AppendLine(" - Enable biometrics");

            // The keys are read by the dialog registered as "CustomDialog"; start alignment keeps
            // the dash lines flush with the text above them.
            var dialogParams = new Prism.Services.Dialogs.DialogParameters
            {
                { "Title", "Biometric authentication failed" },
                { "Message", msg.ToString() },
                { "MessageHorizontalTextAlignment", TextAlignment.Start },
                { "PrimaryButtonText", "OK" },
                { "Image", "icon_info_detail" }
            };
            await _customDialogService.ShowDialogAsync("CustomDialog", dialogParams);
        }
    }
}
