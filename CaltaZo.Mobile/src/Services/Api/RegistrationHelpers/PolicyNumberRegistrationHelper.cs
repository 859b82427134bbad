/*
 * Runs login and registration by policy number through static state, so Initialize must be called
 * before anything else. RegisterUserWithPolicyNumber looks up the policy's contacts and branches
 * on the result. With one contact, it stores that contact's key on the registration service,
 * requests an OTP and opens the OTP page with SubmitOtp and ResendOtp as callbacks. With several
 * contacts, it opens a confirmation page listing the named ones. SubmitOtp logs in with the code,
 * then routes to biometric opt-in or to the main page with permission checks, and may go on to
 * ID-number capture or CreateOutIdView.
 */
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Signup;
using CaltaZo.Mobile.Framework;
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
using Prism.Navigation;
using Refit;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Api.RegistrationHelpers
{
    public static class PolicyNumberRegistrationHelper
    {
        private static IAnalyticsService _analyticsService;
        private static RegistrationService _registrationService;
        private static INavigationService _navigationService;
        private static UserService _userService;
        private static ILocalAppSettings _localAppSettings;
        private static IPanicAssistUserService _panicAssistUserService;
        private static ILocationService _locationService;
        private static PlatformService _platformService;
        private static IBiometricAccountStore _biometricAccountStore;
        private static IActivityRecognitionPermission _activityRecognitionPermission;
        private static Helpers.IBatteryInfo _batteryInfo;
        /// <summary>
        /// Set only in the single-contact branch and reused by ResendOtp. Because it is static, the
        /// latest run's value is the one a resend sends.
        /// </summary>
        private static string androidHashKey { get; set; }

        /// <summary>
        /// Every field is static, so a later call replaces the services for all flows that run
        /// afterwards.
        /// </summary>
        public static void Initialize(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            RegistrationService registrationService,
            UserService userService,
            ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            PlatformService platformService,
            IBiometricAccountStore biometricAccountStore,
            IActivityRecognitionPermission activityRecognitionPermission,
            Helpers.IBatteryInfo batteryInfo
            )
        {
            _analyticsService = analyticsService;
            _registrationService = registrationService;
            _navigationService = navigationService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _platformService = platformService;
            _biometricAccountStore = biometricAccountStore;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;
        }

        public static async Task RegisterUserWithPolicyNumber(Helpers.IHashService hashService, string policyNumber, bool isOutId)
        {
            // Stored before the lookup so later steps, such as the login_success_done analytics
            // event, can read it.
            _registrationService.UserInformation.PolicyNumber = policyNumber;
            var contacts = await _registrationService.PolicyNumberLoginGetContacts(policyNumber);

            // Null opens the call-us view and ends the flow. An empty list is treated separately
            // and shows a support error instead.
            if (contacts == null)
            {
                await NavigateToSignUpCallOutView(_navigationService);
                return;
            }

            if (contacts.Count == 0)
            {
                await _navigationService.ShowErrorAsync("Login / Register", "Error", "Kindly contact support and update your contact information");
            }
            else if (contacts.Count == 1)
            {
                // The key is generated here and kept for ResendOtp, which has no access to
                // hashService.
                androidHashKey = hashService.GenerateHashKey();
                _registrationService.UserInformation.CustomerDetailKey = contacts.First().CustomerDetailKey;

                // isOutId only chooses which endpoint creates the OTP; both receive the same
                // request for all channels with the strict setting.
                var result = await (isOutId ? _registrationService.CreateOutIdCreateOtp(new CreateLoginOtpRequest
                {
                    CustomerDetailKey = _registrationService.UserInformation.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = androidHashKey
                }) : _registrationService.PolicyNumberLoginCreateOtp(new CreateLoginOtpRequest
                {
                    CustomerDetailKey = _registrationService.UserInformation.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = androidHashKey
                }));


                // With two contacts reported as x and y, the caption reads "We have sent a One
                // Time PIN to x and y."
                var contact = string.Join(" and ", result.Contacts.Select(x => x.Contact));

                // The submit lambda closes over isOutId so SubmitOtp knows which flow started it;
                // the resend callback takes no such flag.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", result.PinId.ToString() },
                    { "HeaderCaption", "Log in/ Join"},
                    { "OtpTitle", "Check your email or SMS!" },
                    { "OtpCaption", $"We have sent a One Time PIN to {contact}." },
                    { "OnSubmit", new Func<string, string, Task>(async (pinId, pin) => await SubmitOtp(pinId, pin, isOutId)) },
                    { "OnResend", new Func<Task<string>>(ResendOtp) },
                    { "StrictOtp", true }
                });
            }
            else
            {
                var signupQuestions = new ObservableCollection<SignupQuestions>();

                // Contacts without a name are skipped, but i remains the position in the original
                // list. If contact 1 of three is unnamed, the questions carry indices 0 and 2.
                for (var i = 0; i < contacts.Count; i++)
                {
                    if (!string.IsNullOrEmpty(contacts[i].Name))
                    {
                        // The label is the name, a space, the surname and a full stop, for example
                        // "Name Surname."
                        signupQuestions.Add(CreateParameterHelper.CreateSignupQuestions(SignupConfirmationType.Name, $"{contacts[i].Name} {contacts[i].Surname}.", false, i, contacts[i].CustomerDetailKey));
                    }
                }

                // Passes the account id, email and password already held on UserInformation,
                // together with the policy number, the built questions and isOutId.
                await _navigationService.NavigateAsync<SignupConfirmPage>(CreateParameterHelper.CreateSignupParamaters(_registrationService.UserInformation.AccountId.ToString(), _registrationService.UserInformation.Email, null, _registrationService.UserInformation.Password, null, policyNumber, true, signupQuestions, string.Empty, isOutId));
            }
        }

        /// <summary>
        /// Called by the OTP page. Guid.Parse throws on a malformed PIN id, and nothing here
        /// catches failures from login or navigation.
        /// </summary>
        public static async Task SubmitOtp(string pinId, string verificationCode, bool isOutId)
        {
            _analyticsService.TrackEvent("otp_page_continue", new Dictionary<string, object> { { "source", "policy_number" } });

            // Is biometric login available and not enabled on this device?
            var canEnableBiometrics = !_localAppSettings.BiometricAuthenticationEnabled && _biometricAccountStore.CanAuthenticate(false) is BiometricAvailabilityStatus.Available;

            // A biometric token is requested only when the opt-in prompt would be offered, using
            // the same check as the branch below.
            var loginWithOtpRequest = new LoginWithOtpRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                CustomerDetailKey = _registrationService.UserInformation.CustomerDetailKey,
                GenerateRefreshToken = true,
                GenerateBiometricToken = canEnableBiometrics,
                DeviceId = _platformService.GetDeviceId(),
                AuditType = AnalyticsHelper.LoginAuditType
            };

            // Is login successful?
            if (await _userService.LoginWithOtp(loginWithOtpRequest, true, isOutId))
            {
                // Returning here skips the success analytics, the permission checks, and the
                // ID-number and CreateOutIdView steps further down.
                if (canEnableBiometrics)
                {
                    await _navigationService.NavigateAsync<BiometricPromptView>();
                    return;
                }

                _analyticsService.TrackEvent("login_success_done", new Dictionary<string, object>
                {
                    { "source", AnalyticsHelper.GetLoginRegistrationSource() },
                    { "option", AnalyticsHelper.GetCreateOutIdOption() },
                    { "policy_number", _registrationService.UserInformation.PolicyNumber },
                    { "client", _localAppSettings.IsClient }
                });

                // The main page opens first, so any permission or battery screens are pushed on
                // top of it.
                await _navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                // When a location failure view was shown, true comes back and the direct battery
                // check is skipped.
                if (!await CheckLocationPermissions())
                {
                    await CheckBatteryOptimizationStatus();
                }
            }
            // These checks run whether or not the login above succeeded. A missing ID number takes
            // precedence over the unregistered case.
            if (string.IsNullOrEmpty(_registrationService.UserInformation.IdNumber))
            {
                await _navigationService.NavigateAsync<UpdateContactIdNumberView>();
            }
            else if (!_registrationService.UserInformation.IsRegistered)
            {
                if (isOutId)
                {
                    // Flags AnalyticsHelper only in the OutId flow, before CreateOutIdView opens.
                    AnalyticsHelper.PolicyNumberCreateOutId = true;
                }

                await _navigationService.NavigateAsync<CreateOutIdView>();
            }
        }

        /// <summary>
        /// Checks location and motion only for users already prompted once who have panic
        /// assistance or SmartDrive; others are never asked here. Returns whether the failure view
        /// was shown.
        /// </summary>
        private static async Task<bool> CheckLocationPermissions()
        {
            // If user hasn't been asked to grant location permissions before, do so
            var hasAllLocationPermission = _localAppSettings.LocationPrompted;

            // Filter the permission checks to only be asked for users that are clients with panic assist / drive tracker or AI
            if (hasAllLocationPermission)
            {
                // Narrows the check to users with panic assistance stored locally or registered
                // for SmartDrive; anyone else ends with false.
                hasAllLocationPermission = await _panicAssistUserService.HasPanicAssistanceLocal() || _localAppSettings.IsRegisteredForSmartDrive;
            }

            if (hasAllLocationPermission)
            {
                // This result is the location answer used below; DeviceHelper decides whether the
                // always-on permission is required.
                hasAllLocationPermission = await _locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());
                var hasLocationPermission = hasAllLocationPermission;
                // The status is read for everyone who reaches here, though only SmartDrive users
                // are asked to grant it.
                var activityRecognitionPermissionStatus = await _activityRecognitionPermission.CheckStatusAsync();

                if (_localAppSettings.IsRegisteredForSmartDrive)
                {
                    if (activityRecognitionPermissionStatus != PermissionStatus.Granted)
                    {
                        // Requested only when not already granted, so a user who has granted it
                        // sees no prompt.
                        activityRecognitionPermissionStatus = await _activityRecognitionPermission.RequestAsync();
                    }
                }

                // if user is not registered for SmartDrive, or API version < 10, there is no motion permission so short circuit to true
                var hasActivityRecognitionPermission = !_localAppSettings.IsRegisteredForSmartDrive
                                                       || activityRecognitionPermissionStatus == PermissionStatus.Granted
                                                       || (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android && Xamarin.Essentials.DeviceInfo.Version.Major < 10);

                // Example: a SmartDrive user on Android 9 with location granted but motion denied
                // passes, because major version 9 is below 10 and skips the motion requirement.
                if (!hasLocationPermission || !hasActivityRecognitionPermission)
                {
                    Func<INavigationService, Task> onCancelNavigationFunc = null;
                    // The cancel action leads to the battery screen only when optimisations are on
                    // and the user has SmartDrive; otherwise OnCancel is null.
                    if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
                    {
                        onCancelNavigationFunc = async (INavigationService navService) =>
                        await navService.NavigateAsync<Features.Client.SmartDrive.Permissions.BatteryOptimizationsIntroView>();
                    }

                    await _navigationService.NavigateAsync<LocationFailureView>(new NavigationParameters
                    {
                        { "IsModal", true },
                        { "Heading", "We were unable to access your background location and motion & fitness activity" },
                        { "CtaText", "OPEN SETTINGS" },
                        { "Message", "In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app." },
                        { "RequireAlwaysPermission", false },
                        { "OnCancel", onCancelNavigationFunc }
                    });
                    return true;
                }
            }

            // False covers users never prompted, users with neither panic assistance nor
            // SmartDrive, and users whose permissions were all in place.
            return false;
        }

        /// <summary>
        /// Runs after the location check when that showed no failure view; the failure view's cancel
        /// leads to the battery screen itself.
        /// </summary>
        private static async Task CheckBatteryOptimizationStatus()
        {
            // Same condition that the cancel action in CheckLocationPermissions uses.
            if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
            {
                await _navigationService.NavigateAsync<Features.Client.SmartDrive.Permissions.BatteryOptimizationsIntroView>();
            }
        }

        /// <summary>
        /// Always requests through the policy number login endpoint with the stored customer detail
        /// key and the last generated hash key. On failure it shows an error and returns an empty
        /// string.
        /// </summary>
        private static async Task<string> ResendOtp()
        {
            try
            {
                var response = await _registrationService.PolicyNumberLoginCreateOtp(new CreateLoginOtpRequest
                {
                    CustomerDetailKey = _registrationService.UserInformation.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = androidHashKey
                });

                return response.PinId.ToString();
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Policy number login OTP", "Error resending otp");
            }

            return string.Empty;
        }

        /// <summary>
        /// Reached only when the contact lookup returns null.
        /// </summary>
        private static async Task NavigateToSignUpCallOutView(INavigationService navigationService)
        {
            await navigationService.NavigateAsync<SignupCallOutView>(new NavigationParameters
                {
                    { "Behaviour", PageBehaviour.Pop },
                    { "Description", "We could not find any of your contact information, would you like to call us and update your contact information?" },
                });
        }
    }
}
