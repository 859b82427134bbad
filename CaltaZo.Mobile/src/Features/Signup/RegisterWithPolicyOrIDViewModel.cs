/*
 * A signup screen model that starts registration or account linking from either an RSA ID number
 * or a policy number. RegisterUserCommand validates the input, then picks one of four flows from
 * two facts: which input mode is selected, and whether the registration service's UserInformation
 * is already authenticated. Each flow shows a loading indicator, hands the work to
 * IdNumberRegistrationHelper or PolicyNumberRegistrationHelper along with the injected services,
 * and hides the indicator in a finally block. SelectCommand switches input mode and resets both
 * inputs and their errors. Known account failures in the policy flows become inline field errors;
 * other exceptions become error dialogs.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Services;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Signup
{
    public class RegisterWithPolicyOrIDViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IPopupNavigation _popupNavigation;
        private readonly IAnalyticsService _analyticsService;
        private readonly RegistrationService _registrationService;
        private readonly IHashService _hashService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly ILocationService _locationService;
        private readonly PlatformService _platformService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly IBatteryInfo _batteryInfo;

        public RegisterWithPolicyOrIDViewModel(IAnalyticsService analyticsService, RegistrationService registrationService,
            INavigationService navigationService, IPopupNavigation popupNavigation, IHashService hashService,
             CaltaZo.Mobile.Services.User.UserService userService, CaltaZo.Mobile.Services.Settings.ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService, ILocationService locationService, PlatformService platformService,
            IBiometricAccountStore biometricAccountStore, IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _popupNavigation = popupNavigation;
            _registrationService = registrationService;
            _userService = userService;
            _hashService = hashService;
            _hashService = hashService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _platformService = platformService;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;
            // IdNumberSelected starts as true, so ID entry is the initial mode. It is set through
            // the property, so the change goes through SetProperty like any later switch.
            RegisterUserCommand = new AsyncCommand(RegisterUser);
            SelectCommand = new Command(Select);

            IdNumberSelected = true;
        }

        public ICommand SelectCommand { get; }
        public ICommand RegisterUserCommand { get; }

        private bool _idNumberSelected;
        private string _policyNumber;
        private string _identityNumber;

        /// <summary>
        /// The requirement applies only when IdNumberSelected is false, so the policy field is
        /// required only in policy mode. The getter and setter both upper-case the value and let
        /// null pass through, so "ab12" is stored and read as "AB12".
        /// </summary>
        [RequiredIf(nameof(IdNumberSelected), false, ErrorMessage = "Policy number is required")]
        [FacilityNumber(ErrorMessage = "This is not a valid policy number")]
        public string PolicyNumber { get => _policyNumber?.ToUpper(); set => SetProperty(ref _policyNumber, value?.ToUpper()); }

        /// <summary>
        /// Both attributes are keyed to IdNumberSelected being true, so an empty ID number is
        /// accepted while policy mode is active. The value is upper-cased the same way as
        /// PolicyNumber.
        /// </summary>
        [RequiredIf(nameof(IdNumberSelected), true, ErrorMessage = "ID number is required")]
        [IDNumber(nameof(IdNumberSelected), true, ErrorMessage = "This is not a valid RSA ID number")]
        public string IdentityNumber { get => _identityNumber?.ToUpper(); set => SetProperty(ref _identityNumber, value?.ToUpper()); }

        public bool IdNumberSelected { get => _idNumberSelected; set => SetProperty(ref _idNumberSelected, value); }

        private async Task RegisterUser()
        {
            // ValidateProperties checks the attributes above. Nothing is sent when it fails.
            if (!ValidateProperties())
                return;

            // RSA ID number login
            if (IdNumberSelected)
            {
                // The audit type is set before either branch runs, so every later step in the flow
                // sees the chosen entry method.
                AnalyticsHelper.LoginAuditType = LoginAuditType.outid_reg_rsa_id;


                // An authenticated user takes the link path, which keeps UserInformation as it is.
                // An unauthenticated user takes the login path, which clears it first.
                if (_registrationService.UserInformation.IsAuthenticated)
                    await LinkOutIdUsingIdNumber();
                else
                    await LoginWithIdNumber();
            }
            else
            {
                AnalyticsHelper.LoginAuditType = LoginAuditType.outid_reg_policy;

                if (_registrationService.UserInformation.IsAuthenticated)
                    await LinkOutIdUsingPolicyNumber();
                else
                    await LoginWithPolicyNumber();
            }
        }

        private async Task LinkOutIdUsingIdNumber()
        {
            try
            {
                await ShowLoading();

                // The lookup response decides between three outcomes: already registered, which
                // shows an error dialog; not registered with no CustomerDetailKey; and not
                // registered with a key.
                var response = await _registrationService.IdNumberLoginGetContact(new GetMaskedContactByIdNumberRequest { IdNumber = IdentityNumber });

                if (!response.IsRegistered)
                {
                    // A null key and an empty key are treated the same. Either one sends the user
                    // to RegisterNonClientView.
                    if (string.IsNullOrEmpty(response.CustomerDetailKey))
                    {
                        // The ID number is stored on the shared UserInformation before navigation,
                        // so it stays available after this view model's part ends.
                        _registrationService.UserInformation.IdNumber = IdentityNumber;
                        await _navigationService.NavigateAsync<RegisterNonClientView>();
                    }
                    else
                    {
                        AnalyticsHelper.RsaIdCreateOutId = true;
                        _analyticsService.TrackEvent("link_id_entered_continue");

                        // CustomerDetailKey from the lookup is passed to the helper as the last
                        // argument, together with every injected service except _platformService.
                        await IdNumberRegistrationHelper.LinkOutIdNavigateToOtpScreen(_navigationService, _analyticsService,
                                     _registrationService, _userService, _biometricAccountStore, _localAppSettings,
                                     _panicAssistUserService, _locationService, _hashService, _popupNavigation, _activityRecognitionPermission, _batteryInfo, response.CustomerDetailKey);
                    }
                }
                else
                {
                    await _navigationService.ShowErrorAsync("Login", "Error linking OUT ID", "The ID number you entered is already linked to an OUT ID");
                }
            }
            catch (Exception ex)
            {
                // This catch covers failures in the lookup, the navigation and the helper alike.
                // In every case the finally block still hides the loading indicator.
                await _navigationService.ShowErrorAsync(ex, "Login / Register");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task LoginWithIdNumber()
        {
            try
            {
                await ShowLoading();
                // UserInformation is cleared before the helper runs, so data from an earlier
                // attempt is not carried into this login. The final true argument goes to the
                // helper unchanged.
                _registrationService.ClearUserInformation();

                await IdNumberRegistrationHelper.LoginWithIdNumber(_navigationService, _analyticsService, _registrationService, _userService, _biometricAccountStore,
                            _localAppSettings, _panicAssistUserService, _locationService, _hashService, _popupNavigation, _activityRecognitionPermission, _batteryInfo, IdentityNumber, true);
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Login / Register");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task LinkOutIdUsingPolicyNumber()
        {
            try
            {
                await ShowLoading();

                // PolicyNumberRegistrationHelper receives its services through Initialize, not
                // with each call. Initialize therefore runs on every attempt, before
                // RegisterUserWithPolicyNumber.
                PolicyNumberRegistrationHelper.Initialize(_analyticsService, _navigationService, _registrationService, _userService,
                    _localAppSettings, _panicAssistUserService, _locationService, _platformService, _biometricAccountStore, _activityRecognitionPermission, _batteryInfo);

                // This is the same call the login path makes, with the same true argument. The
                // link and login policy paths differ only in clearing UserInformation and in the
                // error dialog title.
                await PolicyNumberRegistrationHelper.RegisterUserWithPolicyNumber(_hashService, PolicyNumber, true);
            }
            catch (AccountAlreadyExistsException)
            {
                // The two specific exceptions become errors shown on the PolicyNumber field, not
                // dialogs. Any other exception falls through to the general catch below.
                SetPropertyError(nameof(PolicyNumber), "There is already a registration record linked to an existing account");
            }
            catch (InvalidAccountOrPinException)
            {
                SetPropertyError(nameof(PolicyNumber), "No accounts found with the supplied policy number. Use your RSA ID number to get started.");
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Register");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task LoginWithPolicyNumber()
        {
            try
            {
                await ShowLoading();
                // UserInformation is cleared here, which the link path does not do, so an
                // unauthenticated attempt starts from empty registration data.
                _registrationService.ClearUserInformation();

                PolicyNumberRegistrationHelper.Initialize(_analyticsService, _navigationService, _registrationService, _userService,
                    _localAppSettings, _panicAssistUserService, _locationService, _platformService, _biometricAccountStore, _activityRecognitionPermission, _batteryInfo);

                await PolicyNumberRegistrationHelper.RegisterUserWithPolicyNumber(_hashService, PolicyNumber, true);
            }
            catch (AccountAlreadyExistsException)
            {
                SetPropertyError(nameof(PolicyNumber), "There is already a registration record linked to an existing account");
            }
            catch (InvalidAccountOrPinException)
            {
                SetPropertyError(nameof(PolicyNumber), "No accounts found with the supplied policy number. Use your RSA ID number to get started.");
            }
            catch (Exception ex)
            {
                // This dialog is titled "Login / Register", while the link path uses "Register".
                await _navigationService.ShowErrorAsync(ex, "Login / Register");
            }
            finally
            {
                await HideLoading();
            }
        }

        private void Select(object parameter)
        {
            // Errors on both fields are cleared, so a message from the mode being left does not
            // stay on screen after the switch.
            ClearPropertyError(nameof(IdentityNumber));
            ClearPropertyError(nameof(PolicyNumber));

            // Only a boxed true selects ID mode. False, null or any non-bool parameter, such as
            // the string "True", selects policy mode.
            IdNumberSelected = parameter is bool b && b;
            // Both inputs are emptied whichever mode is chosen, so switching modes always starts
            // with blank fields.
            IdentityNumber = null;
            PolicyNumber = null;
        }
    }
}
