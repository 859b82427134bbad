/*
 * Signup view model that registers a user by policy number. The constructor stores injected
 * services and wires two async commands, and Initialize clears the entry on each navigation.
 * RegisterUser validates the entry, shows loading, marks analytics as a policy-number login,
 * passes every stored service to the static PolicyNumberRegistrationHelper and then awaits its
 * registration call. Two known registration exceptions become field errors on PolicyNumber, any
 * other exception goes to an error display, and loading is hidden on every path.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Services;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Features.Global;
using static CaltaZo.Mobile.Framework.NavigationServiceExtensions;

namespace CaltaZo.Mobile.Features.Signup
{
    public class RegisterPolicyNumberViewModel : BaseViewModel, IInitialize
    {
        #region Fields
        /// <summary>
        /// Holds the entry already upper-cased by the setter, or null.
        /// </summary>
        private string _policyNumber;
        private readonly RegistrationService _registrationService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IHashService _hashService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly ILocationService _locationService;
        private readonly PlatformService _platformService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly IBatteryInfo _batteryInfo;
        #endregion

        #region Commands
        public ICommand RegisterUserCommand { get; }
        public ICommand CallCaltazoCommand { get; }
        #endregion

        #region Validation
        /// <summary>
        /// These rules judge the entry, and RegisterUser stops before any network or loading work
        /// when ValidateProperties fails.
        /// </summary>
        [Required(ErrorMessage = "Policy number is required")]
        [FacilityNumber(ErrorMessage = "This is not a valid policy number")]
        public string PolicyNumber
        {
            // Upper-casing again on read keeps the value upper case; null stays null, so "ab123"
            // reads as "AB123".
            get => _policyNumber?.ToUpper();
            // Converting before SetProperty means the stored value is always upper case.
            set => SetProperty(ref _policyNumber, value?.ToUpper());
        }
        #endregion
        
        #region Constructor
        public RegisterPolicyNumberViewModel(RegistrationService registrationService,
                                IAnalyticsService analyticsService,
                                INavigationService navigationService,
                                IPopupNavigation popupNavigation,
                                IHashService hashService,
                                UserService userService,
                                ILocalAppSettings localAppSettings,
                                IPanicAssistUserService panicAssistUserService,
                                ILocationService locationService,
                                PlatformService platformService,
                                IBiometricAccountStore biometricAccountStore, IActivityRecognitionPermission activityRecognitionPermission,
                                IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _hashService = hashService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _platformService = platformService;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;

            _registrationService = registrationService;
            // Both commands wrap async methods.
            RegisterUserCommand = new AsyncCommand(RegisterUser);
            CallCaltazoCommand = new AsyncCommand(CallCaltazo);
        }

        #endregion
        #region Methods

        public void Initialize(INavigationParameters parameters)
        {
            // Resetting on each navigation keeps an earlier entry from carrying over to a new
            // visit.
            PolicyNumber = string.Empty;
        }

        private async Task CallCaltazo()
        {
            await CallOUTHelper.CallCaltaZo(false, false);
        }


        private async Task RegisterUser()
        {
            // Returning here, before the try, skips ShowLoading, so there is nothing for the
            // finally block to undo.
            if (!ValidateProperties()) return;

            try
            {
                await ShowLoading();
                // These static flags are set before the helper runs, one true and one false, so
                // later analytics treat this as a policy-number login and not an ID-number login.
                AnalyticsHelper.IsPolicyNumberLogin = true;
                AnalyticsHelper.IsIdNumberLogin = false;
                _analyticsService.TrackEvent("login_policy_entererd_continue");
                // The helper is static and gets its services only through this call, so it must
                // run before RegisterUserWithPolicyNumber.
                PolicyNumberRegistrationHelper.Initialize(_analyticsService, _navigationService,
                    _registrationService, _userService, _localAppSettings, _panicAssistUserService, _locationService,
                    _platformService, _biometricAccountStore, _activityRecognitionPermission, _batteryInfo);
                // The getter supplies the upper-cased number.
                await PolicyNumberRegistrationHelper.RegisterUserWithPolicyNumber(_hashService, PolicyNumber, false);
            }
            catch (AccountAlreadyExistsException)
            {
                // The specific exceptions are caught before the general Exception, so they appear
                // as inline field messages instead of the error display.
                SetPropertyError(nameof(PolicyNumber),
                    "There is already a registration record linked to an existing account");
            }
            catch (InvalidAccountOrPinException)
            {
                SetPropertyError(nameof(PolicyNumber),
                    "No accounts found with the supplied policy number. Use your RSA ID number to get started.");
            }
            catch (Exception ex)
            {
                // Any other failure is shown through ShowErrorAsync with "Register" as its
                // context.
                await _navigationService.ShowErrorAsync(ex, "Register");
            }
            finally
            {
                // Running in finally hides loading after success, after any caught exception, and
                // even if ShowLoading itself threw inside the try.
                await HideLoading();
            }
        }

        #endregion
    }
}
