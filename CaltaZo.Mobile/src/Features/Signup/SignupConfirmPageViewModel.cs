/*
 * Drives a sign-up confirmation page that shows a list of contact options, then logs the user in
 * by one-time PIN (OTP) for the chosen one. Initialize fills _signUpQuestions and
 * _navigationParameters, and SelectedConfirmItem keeps the user's pick. ConfirmDetails and
 * ResendOtp read that pick when they request an OTP, and PolicyNumberSubmitOtp reads it when it
 * verifies one. After verification the result goes into the registration service's
 * UserInformation, and the user is sent to one of three places: an ID-number update page, an
 * account-creation page, or CompleteLogin. CompleteLogin may then stop at a biometric,
 * location-permission or battery-optimisation page before OnSuccess goes to the root page.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using Ardalis.GuardClauses;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.Account;
using System.ComponentModel.DataAnnotations;
using System;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Features.Biometric;
using Plugin.DeviceInfo;
using CaltaZo.Mobile.Services.User;

namespace CaltaZo.Mobile.Features.Signup
{
    /// <summary>
    /// Prism calls Initialize through IInitialize, with the parameters of the navigation that
    /// opened this page.
    /// </summary>
    public class SignupConfirmPageViewModel : BaseViewModel, IInitialize
    {
        readonly INavigationService _navigationService;
        internal readonly RegistrationService _registrationService;
        internal readonly IAnalyticsService _analyticsService;
        readonly IHashService _hashService;
        readonly UserService _userService;
        readonly IPanicAssistUserService _panicAssistUserService;
        readonly ILocalAppSettings _localAppSettings;
        readonly ILocationService _locationService;
        readonly IBiometricAccountStore _biometricAccountStore;
        readonly IActivityRecognitionPermission _activityRecognitionPermission;
        readonly IBatteryInfo _batteryInfo;
        /// <summary>
        /// Stays null until Initialize runs for a navigation other than Back, and until then
        /// ConfirmationItems returns null.
        /// </summary>
        ObservableCollection<SignupQuestions> _signUpQuestions;
        /// <summary>
        /// Kept from Initialize so that IncorrectDetails can read PolicyNumber and
        /// PolicyNumberSubmitOtp can read IsAccountCreation later on.
        /// </summary>
        INavigationParameters _navigationParameters;

        public SignupConfirmPageViewModel(RegistrationService registrationService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, IHashService hashService, UserService userService,
                                    IPanicAssistUserService panicAssistUserService, ILocalAppSettings localAppSettings, ILocationService locationService, IBiometricAccountStore biometricAccountStore, IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo)
        : base(popupNavigation)
        {
            _registrationService = registrationService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _hashService = hashService;
            _userService = userService;
            _panicAssistUserService = panicAssistUserService;
            _localAppSettings = localAppSettings;
            _locationService = locationService;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;

            ConfirmDetailsCommand = new AsyncCommand(ConfirmDetails);
            IncorrectDetailsCommand = new AsyncCommand(IncorrectDetails);
        }
        public ICommand ConfirmDetailsCommand { get; }
        public ICommand IncorrectDetailsCommand { get; }

        /// <summary>
        /// Reading this also sets ListViewHeight to 44 per row: 3 items give 45*3-3 = 132. When
        /// Initialize raises a change for this property, the view reads it again, which also
        /// updates the height.
        /// </summary>
        public IList<SignupQuestions> ConfirmationItems
        {
            get
            {
                if (_signUpQuestions != null)
                    ListViewHeight = (45 * _signUpQuestions.Count) - _signUpQuestions.Count;
                return _signUpQuestions;
            }
        }

        /// <summary>
        /// ConfirmDetails returns before any OTP request when ValidateProperties fails.
        /// </summary>
        [Required(ErrorMessage = "Please make a selection before you proceed")]
        public SignupQuestions SelectedItem
        {
            // Reads _selectedConfirmItem rather than _selectedItem, so after null is assigned this
            // still returns the last non-null selection.
            get => _selectedConfirmItem;
            set
            {
                // A null value, such as a deselect, leaves SelectedConfirmItem alone, so the OTP
                // calls still have a CustomerDetailKey to send.
                if (value != null)
                {
                    SelectedConfirmItem = value;
                }

                SetProperty(ref _selectedItem, value);
            }
        }

        SignupQuestions _selectedItem;

        SignupQuestions _selectedConfirmItem;

        public virtual SignupQuestions SelectedConfirmItem
        {
            get => _selectedConfirmItem;
            set => SetProperty(ref _selectedConfirmItem, value);
        }

        double _listViewHeight;
        public double ListViewHeight
        {
            get => _listViewHeight;
            set => SetProperty(ref _listViewHeight, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // On Back navigation the list and stored parameters from the first visit are kept as
            // they are.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _signUpQuestions = parameters.GetValue<ObservableCollection<SignupQuestions>>("SignupQuestions");
                _navigationParameters = parameters;

                // The ContactKey parameter is copied into the shared UserInformation, where other
                // code that holds the registration service can read it.
                _registrationService.UserInformation.CustomerDetailKey = _navigationParameters.GetValue<string>("ContactKey");

                RaisePropertyChanged(nameof(ConfirmationItems));
            }
        }
        /// <summary>
        /// Requests an OTP for the selected item and opens the OTP page, handing it delegates that
        /// call back into this view model.
        /// </summary>
        async Task ConfirmDetails()
        {
            if (!ValidateProperties())
            {
                return;
            }
            await ShowLoading("Confirming details...");

            try
            {
                // Asks for the PIN on all channels with the Strict setting, and adds an Android
                // hash key from the hash service.
                var response = await _registrationService.PolicyNumberLoginCreateOtp(new CreateLoginOtpRequest
                {
                    CustomerDetailKey = SelectedConfirmItem.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = _hashService.GenerateHashKey()
                });

                _analyticsService.TrackEvent("login_choose_from_policy_continue");

                // Joins the contacts for the caption: "a" and "b" give "a and b", one contact is
                // shown alone, and an empty list gives an empty string.
                var contact = string.Join(" and ", response.Contacts.Select(x => x.Contact));

                // The OTP page gets the PinId as a string, an OnSubmit callback, and ResendOtp as
                // OnResend.
                await _navigationService.NavigateAsync<OTPGenericView>(
                    new NavigationParameters
                    {
                        { "PinId", response.PinId.ToString() },
                        { "HeaderCaption", "Log in / Join" },
                        { "OtpTitle", "Check your email or SMS!" },
                        { "OtpCaption", $"We have sent a One Time PIN to {contact}." },
                        {
                            "OnSubmit",
                            new Func<string, string, Task>(async (pinId, verificationCode) =>
                            {
                                // The login always uses the stored username, an empty password and
                                // the device Id, so CompleteLogin later stores an empty password.
                                await PolicyNumberSubmitOtp(pinId, verificationCode, _localAppSettings.Username, string.Empty,  CrossDeviceInfo.Current.Id);
                            })
                        },
                        { "OnResend", new Func<Task<string>>(ResendOtp) },
                        { "StrictOtp", true },
                    });
            }
            catch (KeyNotFoundException)
            {
                // A KeyNotFoundException gets a fixed message about the selected contact, and
                // every other exception is shown as it is.
                await _navigationService.ShowErrorAsync(new Exception("There was an error with the selected contact."), "Signup");

            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "Signup");
            }
            finally
            {
                // Runs on success and on every error, so the loading overlay shown above is always
                // removed.
                await HideLoading();
            }
        }

        /// <summary>
        /// Needs Initialize to have stored _navigationParameters first, because the PolicyNumber is
        /// read from them.
        /// </summary>
        Task IncorrectDetails()
        {
            _analyticsService.TrackEvent("login_policy_number_dont_see_name");

            return _navigationService.NavigateAsync<CallMeBackView>(
                new NavigationParameters
                {
                    { "PolicyNumber", _navigationParameters.GetValue<string>("PolicyNumber")},
                },
                true
                );

        }
        /// <summary>
        /// Returns the new PinId as a string. If the request fails, it shows the error and returns
        /// an empty string instead.
        /// </summary>
        async Task<string> ResendOtp()
        {
            try
            {
                return (await _registrationService.PolicyNumberLoginCreateOtp(new CreateLoginOtpRequest
                {
                    CustomerDetailKey = SelectedConfirmItem.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = _hashService.GenerateHashKey()
                })).PinId.ToString();
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "RSA ID number login OTP", "Error resending otp");
            }

            return string.Empty;
        }

        /// <summary>
        /// Guid.Parse throws when pinId is not a GUID. Nothing here catches that, so it goes up to
        /// the OnSubmit caller.
        /// </summary>
        internal async Task PolicyNumberSubmitOtp(string pinId, string verificationCode, string username, string password, string crossDeviceCurrentInfoId)
        {
            // GenerateBiometricToken is true only when biometric login is not yet enabled and the
            // device reports Available. This matches the check CompleteLogin uses before showing
            // BiometricPromptView.
            var loginWithOtpRequest = new LoginWithOtpRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                CustomerDetailKey = SelectedConfirmItem.CustomerDetailKey,
                GenerateRefreshToken = true,
                GenerateBiometricToken = !_localAppSettings.BiometricAuthenticationEnabled && _biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available,
                DeviceId = crossDeviceCurrentInfoId
            };
            
            var result = await _registrationService.IdPolicyNumberLoginVerifyOtp(loginWithOtpRequest, true);

            // The overlay is hidden before branching, so it is cleared even when result is null.
            await HideLoading();
            // With a null result the method returns without navigating, and the user stays on the
            // OTP page.
            if (result == null)
            {
                return;
            }

            _analyticsService.SetUserId(result.UserId);

            // The user counts as registered only when the response has a non-empty AuthCode.
            _registrationService.UserInformation.IsRegistered = !string.IsNullOrEmpty(result.AuthCode);
            _registrationService.UserInformation.RefreshToken = result.RefreshToken;
            _registrationService.UserInformation.FingerprintToken = result.FingerprintToken;
            _registrationService.UserInformation.AuthCode = result.AuthCode;
            _registrationService.UserInformation.IdNumber = result.IdNumber;

            // The checks run in order. A missing IdNumber wins first, then a required or missing
            // registration. For example, an IdNumber with an empty AuthCode leads to
            // CreateOutIdView.
            if (string.IsNullOrEmpty(_registrationService.UserInformation.IdNumber))
            {
                await _navigationService.NavigateAsync<UpdateContactIdNumberView>();
            }
            else if (result.RegistrationRequired || !_registrationService.UserInformation.IsRegistered)
            {
                // The analytics flag is set only when the opening navigation marked this as
                // account creation.
                if (_navigationParameters.GetValue<bool>("IsAccountCreation"))
                {
                    AnalyticsHelper.PolicyNumberCreateOutId = true;
                }

                await _navigationService.NavigateAsync<CreateOutIdView>();
            }
            else
            {
                // The token response is completed before CompleteLogin starts the post-login
                // routing.
                await CompleteTokenResponseLoginAsync(result);
                await CompleteLogin(username, password);
            }
        }
        /// <summary>
        /// Passes the token response straight to UserService.CompleteLogin.
        /// </summary>
        public virtual Task CompleteTokenResponseLoginAsync(TokenResponse result)
        {
            return _userService.CompleteLogin(result);
        }
        /// <summary>
        /// Goes to the first page that applies: the biometric prompt, the location failure page,
        /// the battery optimisation intro, or OnSuccess.
        /// </summary>
        public async Task CompleteLogin(string username, string password)
        {
            try
            {
                await ShowLoading("Logging in...");
                
                _registrationService.UserInformation.Email = username;
                _registrationService.UserInformation.Password = password;

                // This early return skips the permission and battery checks and OnSuccess.
                if (!_localAppSettings.BiometricAuthenticationEnabled && _biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available)
                {
                    await _navigationService.NavigateAsync<BiometricPromptView>();
                    return;
                }

                // OnClose and OnContinue both run OnSuccess, so a page given these parameters
                // finishes the login however it is left.
                var navigationParameters = new NavigationParameters
                {
                    {
                        "OnClose", new Func<INavigationService, Task>(async navService => await OnSuccess(navService))
                    },
                    {
                        "OnContinue" , new Func<INavigationService, Task>(async navService => await OnSuccess(navService))
                    },
                };

                // Because of short-circuiting, HasPanicAssistanceLocal is awaited only when
                // LocationPrompted is true.
                if (_localAppSettings.LocationPrompted &&
                    (await _panicAssistUserService.HasPanicAssistanceLocal() || _localAppSettings.IsRegisteredForSmartDrive))
                {
                    // True means LocationFailureView has been opened, so no other page is opened
                    // from here.
                    var taskState = await EnsurePermissionsCorrect(navigationParameters);

                    if (taskState)
                    {
                        return;
                    }
                }

                if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
                {
                    await _navigationService.NavigateAsync<BatteryOptimizationsIntroView>(navigationParameters);
                    return;
                }

                await OnSuccess(_navigationService);
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "Policy number OTP login");
            }
            finally
            {
                // Runs even after the early returns above, so the "Logging in..." overlay is
                // always removed.
                await HideLoading();
            }
        }

        /// <summary>
        /// Returns true after opening LocationFailureView when LocationHelper reports that
        /// permissions are not correct. Otherwise it returns false and navigates nowhere.
        /// </summary>
        async Task<bool> EnsurePermissionsCorrect(NavigationParameters navigationParameters)
        {
            if (!await LocationHelper.EnsureLocationPermissionsCorrect(_locationService, _activityRecognitionPermission, _localAppSettings))
            {
                // Stays null unless the battery condition holds, in which case OnCancel is null.
                Func<INavigationService, Task> taskState = null;

                // Uses the same battery condition as CompleteLogin, so cancelling the failure page
                // opens the battery page that would otherwise have come next.
                if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
                {
                    taskState = async navService =>
                    {
                        await navService.NavigateAsync<BatteryOptimizationsIntroView>(navigationParameters);
                    };
                }

                await _navigationService.NavigateAsync<LocationFailureView>(
                    new NavigationParameters
                    {
                        { "IsModal", true },
                        { "Heading", $"We were unable to access your background location and motion & fitness activity" },
                        { "CtaText", $"OPEN SETTINGS" },
                        { "Message", $"In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app." },
                        { "RequireAlwaysPermission", false },
                        { "OnCancel", taskState }
                    });

                return true;
            }

            return false;

        }
        /// <summary>
        /// Navigates with the service it is given, because the callbacks from other pages pass in
        /// their own navigation service.
        /// </summary>
        private async Task OnSuccess(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("login_success_done",
                new Dictionary<string, object>()
                {
                    { "source",  AnalyticsHelper.GetLoginRegistrationSource() },
                    { "option",  AnalyticsHelper.GetCreateOutIdOption() },
                    { "policy_number", _registrationService.UserInformation.PolicyNumber },
                    { "client", _localAppSettings.IsClient }
                });

            await ShowLoading("Fetching your policy information");

            // Navigates to the master-detail root page, with the "Fetching your policy
            // information" overlay shown around it.
            await navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);

            await HideLoading();
        }
    }
}
