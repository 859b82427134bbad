/*
 * Runs the account-creation step of signup: it checks the email and password fields, then either
 * registers a non-client account directly or requests an email OTP and opens a generic OTP screen
 * with submit and resend callbacks. After the OTP is verified it logs the user in and routes
 * through an optional biometric prompt, a location and activity permission check, and a
 * battery-optimisation intro before a success screen. The success screen's continue action records
 * analytics and opens the main root page. Later screens call back into this instance through
 * delegates passed as navigation parameters. IsStratosClient, read from the navigation parameters
 * in Initialize, picks which registration path runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace CaltaZo.Mobile.Features.Signup
{
    /// <summary>
    /// Shared state between steps is kept in _registrationService.UserInformation, which
    /// CompleteLogin writes to and RegisterNonClient and Completed read from.
    /// </summary>
    public class CreateOutIdViewModel:BaseViewModel, IInitialize
    {
        private readonly RegistrationService _registrationService;
        private readonly INavigationService _navigationService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly ILocationService _locationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly NonClientRegistrationService _nonClientRegistrationService;
        private readonly IBatteryInfo _batteryInfo;
        /// <summary>
        /// Built once in the constructor and handed both to the non-client registration service and
        /// to SuccessView as OnContinue, so both registration paths end in Completed.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;
        /// <summary>
        /// Chosen once at construction by GetLocationFailureViewOnCancelAction, so a later change
        /// to battery optimisation or the SmartDrive setting does not change which screen follows a
        /// cancelled location failure view.
        /// </summary>
        private Func<INavigationService, Task> _locationFailureViewOnCancel;

        private string _email;
        private string _password;
        private string _confirmPassword;
        
        private bool _isPasswordHidden = true;
        private bool _isConfirmPasswordHidden = true;
        public ICommand SetConfirmPasswordVisibilityCommand { get; }
        public ICommand SetPasswordVisibilityCommand { get; }
        
        public ICommand CallCaltazoCommand { get; }
        public ICommand CreateOutIdCommand { get; }

        public CreateOutIdViewModel(IPopupNavigation popupNavigation,
            RegistrationService registrationService,
            INavigationService navigationService,
            UserService userService,
            ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            IAnalyticsService analyticsService,
            IBiometricAccountStore biometricAccountStore,
            IActivityRecognitionPermission activityRecognitionPermission,
            NonClientRegistrationService nonClientRegistrationService,
            IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _registrationService = registrationService;
            _navigationService = navigationService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _analyticsService = analyticsService;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _nonClientRegistrationService = nonClientRegistrationService;
            _batteryInfo = batteryInfo;
            SetConfirmPasswordVisibilityCommand = new Command(SetConfirmPasswordVisibility);
            SetPasswordVisibilityCommand = new Command(SetPasswordVisibility);
            CallCaltazoCommand = new AsyncCommand(CallCaltazo);
            CreateOutIdCommand = new AsyncCommand(CreateOutId);
            _onCompleted = async navService => await Completed(navService);
            // Must come after _batteryInfo and _localAppSettings are assigned, because it reads
            // both to choose the cancel action.
            GetLocationFailureViewOnCancelAction();
        }

        /// <summary>
        /// Stays false until Initialize sets it; while false, CreateOutId takes the client OTP
        /// path.
        /// </summary>
        private bool IsStratosClient { get; set; }
    
        [Required(ErrorMessage = "Email address is required")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required")]
        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }
        [Required(ErrorMessage = "Password is required")]
        [Validation.PasswordComplexity]
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }
        [Required(ErrorMessage = "Confirm password is required")]
        [Validation.Compare("Password", ErrorMessage = "Password and Confirm password do not match")]
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set { SetProperty(ref _confirmPassword, value); }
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
            IsStratosClient = parameters.GetValue<bool>("IsStratosClient");
        }
        
        /// <summary>
        /// Uses the same condition as CheckBatteryOptimizationStatus: with optimisations enabled
        /// and SmartDrive registered, cancelling the location failure view leads to the battery
        /// intro, and otherwise straight to the success screen.
        /// </summary>
        private void GetLocationFailureViewOnCancelAction()
        {
            if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
            {
                _locationFailureViewOnCancel = async navService => await InitializeBatteryOptimization(navService);
                return;
            }
            _locationFailureViewOnCancel = async navService => await OnSuccess(navService);
        }

        private async Task CallCaltazo()
        {
            // Both flags are passed as false.
            await CallOUTHelper.CallCaltaZo(false, false);
        }

        private void SetPasswordVisibility()
        {
            IsPasswordHidden = !IsPasswordHidden;
        }
        
        private void SetConfirmPasswordVisibility()
        {
            IsConfirmPasswordHidden = !IsConfirmPasswordHidden;
        }
        
        /// <summary>
        /// Returns without any call when validation fails. Otherwise the loading overlay stays up
        /// for the whole attempt and the finally block hides it on every outcome. Two known
        /// exceptions become inline errors on Email, and any other failure opens an error dialog.
        /// </summary>
        private async Task CreateOutId()
        {
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                await ShowLoading("Sending OTP...");
                
                _analyticsService.TrackEvent("create_out_id_continue",
                    new Dictionary<string, object>
                    {
                        {"option", AnalyticsHelper.GetLoginRegistrationSource()}
                    });
                
                // Stratos clients are registered in one call with no OTP; everyone else gets an
                // OTP emailed first.
                if (IsStratosClient)
                {
                    await RegisterNonClient();
                }
                else
                {
                    var response = await _registrationService.RegisterClientCreateOtp(new RegisterClientRequest { Email = Email, Password = Password });
                    // Awaited inside the try, so a failure to open the OTP screen is also reported
                    // through the error dialog.
                    await NavigateToConfirmEmailOtpScreen(response);
                }
            }
            catch (AccountAlreadyExistsException)
            {
                SetPropertyError(nameof(Email), "This username is already in use");
            }
            catch (InvalidAccountOrPinException)
            {
                SetPropertyError(nameof(Email), "A valid email address is required");
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Registration OTP", "Error sending registration OTP");
            }
            finally
            {
                // On the Stratos path RegisterNonClient has already hidden the overlay in its own
                // finally, so HideLoading runs twice there.
                await HideLoading();
            }
        }
        
        private async Task NavigateToConfirmEmailOtpScreen(RegisterClientResponse registerClientResponse)
        {
            var contacts = string.Join(" and ", registerClientResponse.Contacts.Select(x => x.Contact));

            // Both closures capture AccountId, so the OTP screen only supplies the pin id and the
            // entered PIN; Email and Password are read from the properties when the callback runs,
            // not when it is built.
            Func<string, string, Task> onSubmit = async (pinId, pin) => { await SubmitOtp(pinId, pin, registerClientResponse.AccountId); };
            Func<Task<string>> onResend = async () => { return await ResendOtp(registerClientResponse.AccountId); };

            await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
            {
                {"PinId", registerClientResponse.PinId.ToString()},
                {"HeaderCaption", "Log in/ Join"},
                {"OtpTitle", "Check your email!"},
                {"OtpCaption", "We have sent a One Time PIN to " + contacts + "."},
                {"OnSubmit", onSubmit},
                {"OnResend", onResend},
                {"StrictOtp", true},
                {"DisableSmsDetection", true}
            });
        }

        /// <summary>
        /// Guid.Parse throws on a pin id that is not a GUID, and errors from verification or login
        /// are not caught here, so they propagate to whatever invoked the OnSubmit callback. A null
        /// login result or one that still needs registration ends the method without navigating.
        /// </summary>
        private async Task SubmitOtp(string pinId, string verificationCode, Guid accountId)
        {
            var request = new ConfirmRegisterClientRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                AccountId = accountId,
                Email = Email,
                Password = Password
            };
            
            await _registrationService.RegisterClientVerifyOtp(request);
            var result = await _userService.LoginAsync(Email, Password);

            if(result != null && !result.RegistrationRequired)
            {
                await CompleteLogin();
                await HideLoading();
            }
        }
        
        /// <summary>
        /// Copies the credentials into the shared UserInformation first. When biometrics can be
        /// used but are not yet enabled, only the biometric prompt opens and no permission check
        /// runs here. Otherwise each check navigates on its own when it returns true, and OnSuccess
        /// runs only when neither did; the battery check runs even if the location check has
        /// already navigated.
        /// </summary>
        public async Task CompleteLogin()
        {
            _registrationService.UserInformation.Email = Email;
            _registrationService.UserInformation.Password = Password;
            if (_biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available && !_localAppSettings.BiometricAuthenticationEnabled)
            {
                await _navigationService.NavigateAsync<BiometricPromptView>();
            }
            else
            {
                var locationNotAllowed = await CheckLocationPermissions();
                var batteryOptDisabled = await CheckBatteryOptimizationStatus();
                
                if (!locationNotAllowed && !batteryOptDisabled)
                {
                    // If driving permissions do not need to be attains, continue to finish
                    await OnSuccess(_navigationService);
                }
            }
        }
        
        /// <summary>
        /// Returns the new pin id as a string for the OTP screen; on any failure it shows an error
        /// dialog and returns an empty string instead of throwing.
        /// </summary>
        private async Task<string> ResendOtp(Guid accountId)
        {
            try
            {
                var response = await _registrationService.RegisterClientResendOtp(new RegisterClientResendOtpRequest
                {
                    AccountId = accountId
                });
                
                return response.PinId.ToString();
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Create OUT ID", "Error resending otp");
            }
            
            return string.Empty;
        }
        
        /// <summary>
        /// Reads the name, contact number and ID number from the shared UserInformation and passes
        /// _onCompleted so the service can finish the flow. Only the duplicate-account and
        /// password-complexity errors are turned into field errors; any other exception reaches the
        /// catch-all dialog in CreateOutId.
        /// </summary>
        private async Task RegisterNonClient()
        {
            try
            {
                await ShowLoading("Registering account...");

                await _nonClientRegistrationService.RegisterNonClient(
                    _registrationService.UserInformation.FirstName,
                    _registrationService.UserInformation.LastName,
                    _registrationService.UserInformation.ContactNumber,
                    _registrationService.UserInformation.IdNumber,
                    Email, 
                    Password,
                    _onCompleted);
            }
            catch (AccountAlreadyExistsException)
            {
                SetPropertyError(nameof(Email), "An OUT ID with this email address already exists");
            }
            catch (PasswordComplexityException)
            {
                SetPropertyError(nameof(Password), "Your password does not meet the minimum complexity requirements");
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Returns true only when it has opened LocationFailureView, which tells the caller not to
        /// navigate further. Activity recognition is requested only for SmartDrive users who have
        /// not granted it. It counts as granted when the user is not on SmartDrive, when it is
        /// granted, or on Android below version 10. For example, a SmartDrive user on Android 9 who
        /// denied it passes, and the failure view then depends only on location permission.
        /// </summary>
        private async Task<bool> CheckLocationService()
        {
            var hasLocationPermission =
                await _locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

            var activityRecognition = await _activityRecognitionPermission.CheckStatusAsync();

            if (_localAppSettings.IsRegisteredForSmartDrive && activityRecognition != PermissionStatus.Granted)
            {
                activityRecognition = await _activityRecognitionPermission.RequestAsync();
            }
            
            var isActivityRecognitionPermissionGranted =
                !_localAppSettings.IsRegisteredForSmartDrive
                || activityRecognition == PermissionStatus.Granted
                || (Device.RuntimePlatform == Device.Android && DeviceInfo.Version.Major < 10);
            
            if (!hasLocationPermission || !isActivityRecognitionPermissionGranted)
            {
                // OnCancel receives the delegate chosen at construction, so cancelling leads
                // either to the battery intro or to the success screen.
                await _navigationService.NavigateAsync<LocationFailureView>(new NavigationParameters
                {
                    {"IsModal", true},
                    {"Heading", "We were unable to access your background location and motion & fitness activity"},
                    {"CtaText", "OPEN SETTINGS"},
                    {"Message",
                        "In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app."},
                    {"RequireAlwaysPermission", false},
                    {"OnCancel", _locationFailureViewOnCancel}
                });
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Close and continue share one handler, so leaving the intro either way reaches the
        /// success screen.
        /// </summary>
        private async Task InitializeBatteryOptimization(INavigationService navigationService)
        {
            var navigationParameters = new NavigationParameters
            {
                { "OnClose", new Func<INavigationService, Task>(OnBatteryOptimizationsIntroDone)},
                { "OnContinue", new Func<INavigationService, Task>(OnBatteryOptimizationsIntroDone)}
            };
            
            await navigationService.NavigateAsync<BatteryOptimizationsIntroView>(navigationParameters);
        }

        /// <summary>
        /// Uses the navigation service it is given rather than the injected one, because it is also
        /// invoked as a callback from other screens that pass their own.
        /// </summary>
        private async Task OnSuccess(INavigationService navigationService)
        {
            await navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                {"ContinueButtonText", "DONE"},
                {"Heading", "You're done!"},
                {"Message", "Welcome to the innovative CaltaZo App, where you can get even more OUT."},
                {"OnContinue", _onCompleted},
                {"PageTitle", string.Empty}
            });
        }

        /// <summary>
        /// The analytics event includes the policy number from UserInformation and the client flag,
        /// and it is sent before the root page navigation.
        /// </summary>
        private async Task Completed(INavigationService navigationService)
        {
            await ShowLoading("Logging in...");
            
            _analyticsService.TrackEvent("login_success_done",
                new Dictionary<string, object>
                    { 
                        {"source", AnalyticsHelper.GetLoginRegistrationSource()}, 
                        {"option", AnalyticsHelper.GetCreateOutIdOption()}, 
                        {"policy_number", _registrationService.UserInformation.PolicyNumber},
                        {"client", _localAppSettings.IsClient}
                    });
            
            await navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
            await HideLoading();
        }

        /// <summary>
        /// Checks permissions only when LocationPrompted is set and the user also has local panic
        /// assistance or a SmartDrive registration; otherwise CheckLocationService is never called
        /// and false is returned. A true result means the location failure view has been opened.
        /// </summary>
        private async Task<bool> CheckLocationPermissions()
        {
            var isPromptedLocationPermissions = _localAppSettings.LocationPrompted;
            if (isPromptedLocationPermissions)
            {
                isPromptedLocationPermissions = await _panicAssistUserService.HasPanicAssistanceLocal() ||
                                                _localAppSettings.IsRegisteredForSmartDrive;
            }
            var isLocationNotAllowed = isPromptedLocationPermissions && await CheckLocationService();
            return isLocationNotAllowed;

        }
        
        /// <summary>
        /// Returns true after opening the battery optimisation intro, which happens only when
        /// optimisations are enabled and the user is registered for SmartDrive.
        /// </summary>
        private async Task<bool> CheckBatteryOptimizationStatus()
        {
            if (!_batteryInfo.CheckIsEnableBatteryOptimizations() || !_localAppSettings.IsRegisteredForSmartDrive)
            {
                return false;
            }
            
            await InitializeBatteryOptimization(_navigationService);
            return true;
        }

        private async Task OnBatteryOptimizationsIntroDone(INavigationService navService)
        {
            await OnSuccess(navService);
        }
    }
}
