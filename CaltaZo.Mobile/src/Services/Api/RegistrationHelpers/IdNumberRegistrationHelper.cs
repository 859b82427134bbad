/*
 * Runs ID-number login and account linking through one-time PIN screens, then routes the user to a
 * biometric prompt, a location-permission failure view, a battery optimization intro or the home
 * root page. LoginWithIdNumber looks up contact details for the ID number and takes one of three
 * branches: a customer detail key leads to a login OTP, a Stratos client flag leads to a separate
 * OTP check, and anything else opens the non-client registration view. Each OTP screen gets submit
 * and resend delegates that capture the services, so the next step runs only when the user acts on
 * that screen. State moves between steps through registrationService.UserInformation.
 * CompleteLogin sets the static s_locationFailureViewOnCancel through
 * BuildLocationViewOnCancelAction just before CheckLocationPermissions reads it, so that order
 * must be kept.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Helpers;
using Plugin.DeviceInfo;
using Xamarin.Essentials;
using CaltaZo.Mobile.Features.Signup;
using CaltaZo.Mobile.Features.Biometric;
using Xamarin.Forms;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;

namespace CaltaZo.Mobile.Services.Api.RegistrationHelpers
{
    /// <summary>
    /// Holds no instance state; every method receives the services it needs as parameters, and the
    /// one static field is shared by all callers.
    /// </summary>
    public static class IdNumberRegistrationHelper
    {
        /// <summary>
        /// Cancel action handed to LocationFailureView. It is null until the first CompleteLogin,
        /// and each later CompleteLogin replaces it before it is read.
        /// </summary>
        private static Func<INavigationService, Task> s_locationFailureViewOnCancel;

        /// <summary>
        /// Entry point for ID-number login; isOutId only affects which OTP endpoint is used and
        /// whether the analytics flag is raised.
        /// </summary>
        public static async Task LoginWithIdNumber(
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            RegistrationService registrationService,
            UserService userService,
            IBiometricAccountStore biometricAccountStore,
            ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            IHashService hashService,
            IPopupNavigation popupNavigation,
            IActivityRecognitionPermission activityRecognitionPermission,
            IBatteryInfo batteryInfo,
            string identityNumber,
            bool isOutId)
        {
            // Stored before the lookup so later steps, such as LinkOutIdSubmitOtp, can read the ID
            // number from the shared UserInformation.
            registrationService.UserInformation.IdNumber = identityNumber;

            // The response is tested first for a customer detail key and then for the Stratos
            // flag.
            var hasContactInfoResponse = await registrationService.IdNumberLoginGetContact(new GetMaskedContactByIdNumberRequest { IdNumber = identityNumber });

            // A non-empty key takes priority, so a response carrying both a key and
            // IsStratosClient goes down the customer OTP path.
            if (!string.IsNullOrEmpty(hasContactInfoResponse.CustomerDetailKey))
            {
                registrationService.UserInformation.CustomerDetailKey = hasContactInfoResponse.CustomerDetailKey;

                // Username and password are passed as empty strings; CompleteLogin later writes
                // them into UserInformation.Email and Password.
                await LoginIdNumberNavigateToOtpScreen(navigationService, analyticsService, registrationService, userService, hashService,
                    biometricAccountStore, localAppSettings, panicAssistUserService, locationService, popupNavigation, activityRecognitionPermission,
                    batteryInfo, string.Empty, string.Empty, identityNumber, isOutId);
            }
            else if (hasContactInfoResponse.IsStratosClient)
            {
                await LoginIdNumberStratosClientNavigateToOtpScreen(navigationService, analyticsService, registrationService, userService, hashService,
                    identityNumber);
            }
            else
            {
                // The flag is only ever raised here, never cleared, so a false isOutId leaves any
                // earlier value in place.
                if (isOutId)
                {
                    AnalyticsHelper.RsaIdCreateOutId = true;
                }
                await navigationService.NavigateAsync<RegisterNonClientView>();
            }
        }

        /// <summary>
        /// Requests a login OTP for the stored customer detail key and opens the generic OTP view,
        /// wiring its submit and resend callbacks back into this class.
        /// </summary>
        private static async Task LoginIdNumberNavigateToOtpScreen(INavigationService navigationService, IAnalyticsService analyticsService, 
            RegistrationService registrationService, UserService userService, IHashService hashService, IBiometricAccountStore biometricAccountStore, 
            ILocalAppSettings localAppSettings, IPanicAssistUserService panicAssistUserService, ILocationService locationService, IPopupNavigation popupNavigation,
            IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo, string username, string password, 
            string identityNumber, bool isOutId)
        {
            // A new hash key is generated for each OTP request, and the resend path generates its
            // own again.
            var androidHash = hashService.GenerateHashKey();

            var createOtpRequest = new CreateLoginOtpRequest
            {
                CustomerDetailKey = registrationService.UserInformation.CustomerDetailKey,
                CommunicationChannel = CommunicationChannelType.All,
                OtpSetting = OtpSettingType.Strict,
                AndroidHashKey = androidHash
            };

            // Both endpoints take the same request; isOutId alone decides which one issues the
            // PIN.
            var createOtpResponse = isOutId ? await registrationService.CreateOutIdCreateOtp(createOtpRequest) :
                await registrationService.IdNumberLoginCreateOtp(createOtpRequest);

            // Contacts are joined with " and ": two contacts "a" and "b" give "a and b", one gives
            // itself, and an empty list gives an empty string in the caption.
            var contact = string.Join(" and ", createOtpResponse.Contacts.Select(x => x.Contact));

            // The closure captures every service plus username, password, identityNumber and
            // isOutId. It runs when the OTP view invokes OnSubmit with the pin id and the entered
            // code.
            Func<string, string, Task> onSubmit = async (pinId, pin) => {
                await LoginIdNumberSubmitOtp(navigationService, analyticsService, registrationService, userService, pinId, pin, biometricAccountStore,
                    localAppSettings, panicAssistUserService, 
                    locationService, popupNavigation, activityRecognitionPermission, batteryInfo, username, password, identityNumber, isOutId);
            };

            // The keys are read by OTPGenericView. OnResend must return the new pin id as a
            // string, and StrictOtp matches the Strict OTP setting on the request.
            await navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
            {
                { "PinId", createOtpResponse.PinId.ToString() },
                { "HeaderCaption", "Log in / Join" },
                { "OtpTitle", "Check your email or SMS!" },
                { "OtpCaption", $"We have sent a One Time PIN to {contact}." },
                { "OnSubmit", onSubmit },
                {
                    "OnResend", new Func<Task<string>>(async () => {
                        // Resending always goes through the ID-number login endpoint, and an empty
                        // string is returned if it fails.
                        return await LoginIdNumberResendOtp(navigationService, registrationService, hashService);
                    })
                },
                {"StrictOtp", true }
            });
        }

        /// <summary>
        /// Verifies the entered PIN, finishes login on success, and sends unregistered users to the
        /// out-ID creation view.
        /// </summary>
        private static async Task LoginIdNumberSubmitOtp(INavigationService navigationService, IAnalyticsService analyticsService, 
            RegistrationService registrationService, UserService userService, string pinId, string verificationCode, IBiometricAccountStore biometricAccountStore, 
            ILocalAppSettings localAppSettings, IPanicAssistUserService panicAssistUserService, ILocationService locationService, IPopupNavigation popupNavigation,
            IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo,
            string username, string password, string identityNumber, bool isOutId)
        {
            // Guid.Parse throws FormatException when pinId is not a GUID string. A biometric token
            // is requested under the same condition CompleteLogin uses to show
            // BiometricPromptView.
            var loginPinIdRequest = new LoginWithOtpRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                CustomerDetailKey = registrationService.UserInformation.CustomerDetailKey,
                GenerateRefreshToken = true,
                GenerateBiometricToken = !localAppSettings.BiometricAuthenticationEnabled &&
                biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available,
                DeviceId = CrossDeviceInfo.Current.Id,
                AuditType = AnalyticsHelper.LoginAuditType
            };

            // LoginWithOtp reports success as a bool; only a true result tracks the event and runs
            // CompleteLogin.
            if (await userService.LoginWithOtp(loginPinIdRequest, false, isOutId))
            {
                analyticsService.TrackEvent("otp_page_continue", new Dictionary<string, object> { { "source", "rsa_id" }, { "action", "login" } });

                await CompleteLogin(navigationService, registrationService, biometricAccountStore, localAppSettings, panicAssistUserService, locationService, analyticsService, popupNavigation, 
                    activityRecognitionPermission, batteryInfo, username, password, identityNumber);
            }
            // This check runs whether or not login succeeded, and after CompleteLogin when it did,
            // so both navigations can happen in one call.
            if (!registrationService.UserInformation.IsRegistered)
            {
                if (isOutId)
                {
                    AnalyticsHelper.RsaIdCreateOutId = true;
                }
                await navigationService.NavigateAsync<CreateOutIdView>();
            }
        }

        /// <summary>
        /// Issues a fresh login OTP. Any exception is shown as an error and turned into an empty
        /// pin id for the OTP view.
        /// </summary>
        private static async Task<string> LoginIdNumberResendOtp(
            INavigationService navigationService,
            RegistrationService registrationService,
            IHashService hashService)
        {
            try
            {
                var androidHash = hashService.GenerateHashKey();

                var request = new CreateLoginOtpRequest
                {
                    CustomerDetailKey = registrationService.UserInformation.CustomerDetailKey,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = androidHash
                };

               // The new PinId replaces the one the OTP view was given, so the next submit refers
               // to the latest PIN.
               return (await registrationService.IdNumberLoginCreateOtp(request)).PinId.ToString();
            }
            catch (Exception ex)
            {
                await navigationService.ShowErrorAsync(ex, "RSA ID number login OTP", "Error resending otp");
            }

            // Reached only when the request threw.
            return string.Empty;
        }

        /// <summary>
        /// Links an existing client to an out ID. It uses the customerDetailKey argument rather
        /// than the key in UserInformation and shows an error instead of the OTP view when no
        /// contacts come back.
        /// </summary>
        public static async Task LinkOutIdNavigateToOtpScreen(
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            RegistrationService registrationService,
            UserService userService,
            IBiometricAccountStore biometricAccountStore,
            ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            IHashService hashService,
            IPopupNavigation popupNavigation,
            IActivityRecognitionPermission activityRecognitionPermission,
            IBatteryInfo batteryInfo,
            string customerDetailKey)
        {
            // This hash is generated once and captured by the resend closure, so every resend
            // reuses it. The login resend path generates a new one instead.
            var androidHash = hashService.GenerateHashKey();
            var linkClientRequest = new CreateLoginOtpRequest
            {
                CustomerDetailKey = customerDetailKey,
                CommunicationChannel = CommunicationChannelType.All,
                OtpSetting = OtpSettingType.Strict,
                AndroidHashKey = androidHash
            };
            var createOtpResponse = await registrationService.LinkOutIdClientCreateOtp(linkClientRequest);

            // A null or empty contact list means the PIN cannot reach the user, so the call-centre
            // message is shown instead.
            if (createOtpResponse.Contacts != null && createOtpResponse.Contacts.Any())
            {
                var contact = string.Join(" and ", createOtpResponse.Contacts.Select(x => x.Contact));

                await navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", createOtpResponse.PinId.ToString() },
                    { "HeaderCaption", "Log in / Join" },
                    { "OtpTitle", "Check your email or SMS!" },
                    { "OtpCaption", $"We have sent a One Time PIN to {contact}." },
                    {"OnSubmit", new Func<string, string, Task>(async (pinId, verificationCode) => {
                        // The captured customerDetailKey goes along so confirmation uses the same
                        // key that requested the PIN.
                        await LinkOutIdSubmitOtp(navigationService, analyticsService, registrationService, userService, biometricAccountStore, 
                            localAppSettings, panicAssistUserService, locationService, popupNavigation,
                            activityRecognitionPermission, batteryInfo, pinId, verificationCode, customerDetailKey);
                    }) },
                    {
                        "OnResend", new Func<Task<string>>(async () => {
                           // Has no try/catch, so a failing resend throws into the OTP view's
                           // resend handler.
                           return await LinkOutIdResendOtp(analyticsService, registrationService, customerDetailKey, androidHash);
                        })
                    },
                    {"StrictOtp", true }
                });
            }
            else
            {
                await navigationService.ShowErrorAsync("Log in / Join", "Error", "Please contact the call centre and update your contact information");
            }
        }

        /// <summary>
        /// Confirms the link PIN, signs in with the email and password already held in
        /// UserInformation, then completes login with those same values.
        /// </summary>
        private static async Task LinkOutIdSubmitOtp(INavigationService navigationService, IAnalyticsService analyticsService, 
            RegistrationService registrationService, UserService userService, IBiometricAccountStore biometricAccountStore,
            ILocalAppSettings localAppSettings, IPanicAssistUserService panicAssistUserService, ILocationService locationService, 
            IPopupNavigation popupNavigation, IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo, 
            string pinId, string verificationCode, string customerDetailKey)
        {
            var request = new LinkAsClientRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                CustomerDetailKey = customerDetailKey
            };

            // The flow continues unless this call throws; any exception reaches the OTP view's
            // submit handler.
            await registrationService.LinkOutIdClientConfirmOtp(request);

            analyticsService.TrackEvent("otp_page_continue", new Dictionary<string, object> { { "source", "rsa_id" }, { "action", "link_out_id" } });

            // Credentials come from UserInformation, which an earlier registration step must have
            // filled in before this callback runs.
            await userService.LoginAsync(registrationService.UserInformation.Email, registrationService.UserInformation.Password);

            // Passing UserInformation's own values back means CompleteLogin's assignments leave
            // them unchanged.
            await CompleteLogin(navigationService, registrationService, biometricAccountStore, localAppSettings, panicAssistUserService, locationService,
                analyticsService, popupNavigation, activityRecognitionPermission, batteryInfo, registrationService.UserInformation.Email, 
                registrationService.UserInformation.Password, registrationService.UserInformation.IdNumber);
        }

        /// <summary>
        /// Re-requests a link PIN and logs a resend event. OtpSetting is not set here, so the
        /// request keeps that property's default.
        /// </summary>
        private static async Task<string> LinkOutIdResendOtp(IAnalyticsService analyticsService, RegistrationService registrationService,
            string customerDetailKey, string androidHash)
        {
            analyticsService.TrackEvent("link_otp_resend");

            var linkClientRequest = new CreateLoginOtpRequest
            {
                CustomerDetailKey = customerDetailKey,
                CommunicationChannel = CommunicationChannelType.All,
                AndroidHashKey = androidHash
            };
            return (await registrationService.LinkOutIdClientCreateOtp(linkClientRequest)).PinId.ToString();
        }

        /// <summary>
        /// Public so other flows can reuse it. It records the credentials, then either shows the
        /// biometric prompt or logs success and moves on through the location and battery checks to
        /// the home page.
        /// </summary>
        public static async Task CompleteLogin(INavigationService navigationService, RegistrationService registrationService, 
            IBiometricAccountStore biometricAccountStore, ILocalAppSettings localAppSettings, 
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService, IAnalyticsService analyticsService, IPopupNavigation popupNavigation,
            IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo, 
            string username, string password, string identityNumber)
        {
            // These three writes happen before any navigation, so the next view can read the
            // credentials from UserInformation.
            registrationService.UserInformation.Email = username;
            registrationService.UserInformation.Password = password;
            registrationService.UserInformation.IdNumber = identityNumber;

            // Biometrics that are available but not yet enabled divert to BiometricPromptView, and
            // nothing after this point runs in that case.
            if (!localAppSettings.BiometricAuthenticationEnabled && biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available)
            {
                await navigationService.NavigateAsync<BiometricPromptView>();
            }
            else
            {
                analyticsService.TrackEvent("login_success_done", new Dictionary<string, object>
                {
                    { "source", AnalyticsHelper.GetLoginRegistrationSource() },
                    { "option", AnalyticsHelper.GetCreateOutIdOption() },
                    { "policy_number", registrationService.UserInformation.PolicyNumber },
                    { "client", localAppSettings.IsClient }
                });

                // Battery optimization is only surfaced to SmartDrive users whose device reports
                // optimizations enabled; otherwise the user goes straight home.
                bool batteryOptimizations = batteryInfo.CheckIsEnableBatteryOptimizations() && localAppSettings.IsRegisteredForSmartDrive;
                // Must come before CheckLocationPermissions, which passes the static field to
                // LocationFailureView as its cancel action.
                BuildLocationViewOnCancelAction(navigationService, popupNavigation, batteryOptimizations);

                // A true result means LocationFailureView is showing and its cancel delegate will
                // carry on later. A false result navigates onward from here.
                if (!await CheckLocationPermissions(navigationService, localAppSettings, panicAssistUserService, locationService,
                    activityRecognitionPermission, s_locationFailureViewOnCancel))
                {
                    await NavigateToBatteryOptimizationOrSuccessView(
                        navigationService, popupNavigation, batteryOptimizations);
                }
            }
        }

        /// <summary>
        /// Every path ends at the master-detail root page with a loading popup around the
        /// navigation; battery optimization only adds an intro view first.
        /// </summary>
        private static async Task NavigateToBatteryOptimizationOrSuccessView(INavigationService navigationService, IPopupNavigation popupNavigation, bool batteryOptimizations)
        {
            if (!batteryOptimizations)
            {
                // The loading popup is shown before and hidden after the root navigation
                // completes.
                await popupNavigation.ShowLoading("Fetching your policy information");
                await navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                await popupNavigation.HideLoading();
            }
            else
            {
                // OnClose and OnContinue do the same thing. Each uses the navigation service the
                // intro view passes in rather than the outer one.
                var goToNextView = new NavigationParameters
                {
                    {"OnClose", new Func<INavigationService, Task>(async (navService) =>
                    {
                        await popupNavigation.ShowLoading("Fetching your policy information");
                        await navService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                        await popupNavigation.HideLoading();
                    })},
                    {"OnContinue", new Func<INavigationService, Task>(async (navServiceSuccess) =>
                    {
                         await popupNavigation.ShowLoading("Fetching your policy information");
                         await navServiceSuccess.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                         await popupNavigation.HideLoading();
                    })}
                };

                await navigationService.NavigateAsync<BatteryOptimizationsIntroView>(goToNextView);
            }
        }

        /// <summary>
        /// Creates a deferred version of NavigateToBatteryOptimizationOrSuccessView and stores it
        /// in the static field, so dismissing the location failure view resumes the same route.
        /// </summary>
        private static void BuildLocationViewOnCancelAction(INavigationService navigationService, IPopupNavigation popupNavigation, bool batteryOptimizations)
        {
            if (batteryOptimizations)
            {
                // The navService argument goes unused in this branch; the intro view is opened
                // with the captured outer navigationService.
                s_locationFailureViewOnCancel = new Func<INavigationService, Task>(async (navService) =>
                {
                    var goToNextView = new NavigationParameters
                    {
                        { "OnClose", new Func<INavigationService, Task>(async (navServiceClose) =>
                        {
                            await popupNavigation.ShowLoading("Fetching your policy information");
                            await navServiceClose.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                            await popupNavigation.HideLoading();
                        })},
                        {"OnContinue", new Func<INavigationService, Task>(async (navServiceSuccess) =>
                        {
                             await popupNavigation.ShowLoading("Fetching your policy information");
                             await navServiceSuccess.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                             await popupNavigation.HideLoading();
                        })}
                    };

                    await navigationService.NavigateAsync<BatteryOptimizationsIntroView>(goToNextView);
                });
            }
            else
            {
                // With no battery step, cancelling the location failure view goes straight to the
                // home page using the service the view passes in.
                s_locationFailureViewOnCancel = new Func<INavigationService, Task>(async (navService) =>
                {
                    await popupNavigation.ShowLoading("Fetching your policy information");
                    await navService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                    await popupNavigation.HideLoading();
                });
            }
        }

        //Returns if showed the view so view will stop navigating to home if true otherwise resume as normal
        public static async Task<bool> CheckLocationPermissions(INavigationService navigationService, ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService, ILocationService locationService, IActivityRecognitionPermission activityRecognitionPermission,
            Func<INavigationService, Task> locationFailureOnContinue)
        {
            bool hasClientFeature = localAppSettings.LocationPrompted;

            if (hasClientFeature)
            {
                // Either local panic assistance or SmartDrive registration counts as a
                // location-dependent feature.
                hasClientFeature = await panicAssistUserService.HasPanicAssistanceLocal() || localAppSettings.IsRegisteredForSmartDrive;
            }

            // The && short-circuits, so permission checks and the failure view happen only for
            // users with such a feature.
            return hasClientFeature && await CheckLocationService(navigationService, locationService, activityRecognitionPermission, localAppSettings, locationFailureOnContinue);
        }

        /// <summary>
        /// Returns false when permissions are sufficient. Otherwise it opens LocationFailureView
        /// and returns true, which is the reverse of a permissions-ok flag.
        /// </summary>
        private static async Task<bool> CheckLocationService(INavigationService navigationService, ILocationService locationService,
            IActivityRecognitionPermission activityRecognitionPermission, ILocalAppSettings localAppSettings,
            Func<INavigationService, Task> locationFailureOnContinue)
        {
            // Whether the always-allow level is required is decided by DeviceHelper and passed to
            // the location check.
            bool hasLocationPermission = await locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());
            var hasActivityRecognitionPermission = await activityRecognitionPermission.CheckStatusAsync();

            // Only SmartDrive users without a grant are asked, which may show the system
            // permission prompt; the status returned by the request replaces the one checked
            // above.
            if (localAppSettings.IsRegisteredForSmartDrive && hasActivityRecognitionPermission != PermissionStatus.Granted)
            {
                hasActivityRecognitionPermission = await activityRecognitionPermission.RequestAsync();
            }

            // Example: a SmartDrive user on Android 9 with the permission denied passes on the
            // version rule, while the same user on iOS fails. Users not on SmartDrive always pass
            // this part.
            bool hasPermissions = !localAppSettings.IsRegisteredForSmartDrive || hasActivityRecognitionPermission == PermissionStatus.Granted ||
                (Device.RuntimePlatform == Device.Android && DeviceInfo.Version.Major < 10);

            // Location permission is required in every case; activity recognition is required only
            // as decided above.
            var permissionsOk = hasLocationPermission && hasPermissions;

            // Returning false lets the caller go on to battery optimization or home itself.
            if (permissionsOk) return false;
            
            // The failure view is modal, and its OnCancel runs the caller's delegate, which in
            // CompleteLogin continues the post-login route.
            var goToNextView = new NavigationParameters
            {
                { "IsModal", true },
                { "Heading", "We were unable to access your background location and motion & fitness activity" },
                { "CtaText", "OPEN SETTINGS" },
                { "Message", "In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app." },
                { "RequireAlwaysPermission", false },
                { "OnCancel", locationFailureOnContinue }
            };

            await navigationService.NavigateAsync<LocationFailureView>(goToNextView);

            return true;
        }

        /// <summary>
        /// Stratos clients have no customer detail key here, so the OTP is requested by identity
        /// number through a separate endpoint.
        /// </summary>
        private static async Task LoginIdNumberStratosClientNavigateToOtpScreen(INavigationService navigationService, IAnalyticsService analyticsService,
            RegistrationService registrationService, UserService userService, IHashService hashService, string identityNumber)
        {
            var androidHash = hashService.GenerateHashKey();

            var createOtpRequest = new CreateStratosLoginOtpRequest
            {
                IdentityNumber = identityNumber,
                CommunicationChannel = CommunicationChannelType.All,
                OtpSetting = OtpSettingType.Strict,
                AndroidHashKey = androidHash
            };

            var createOtpResponse = await registrationService.IdNumberStratosClientLoginCreateOtp(createOtpRequest);

            // Joined the same way as the customer path; an empty contact list gives an empty
            // caption contact.
            var contact = string.Join(" and ", createOtpResponse.Contacts.Select(x => x.Contact));

            // Only the services the Stratos submit needs are captured. This path never reaches
            // CompleteLogin.
            Func<string, string, Task> onSubmit = async (pinId, pin) => {
                await LoginIdNumberStratosClientSubmitOtp(navigationService, analyticsService, userService, pinId, pin,
                    identityNumber);
            };

            await navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
            {
                { "PinId", createOtpResponse.PinId.ToString() },
                { "HeaderCaption", "Log in / Join" },
                { "OtpTitle", "Check your email or SMS!" },
                { "OtpCaption", $"We have sent a One Time PIN to {contact}." },
                { "OnSubmit", onSubmit },
                {
                    "OnResend", new Func<Task<string>>(async () => {
                        return await LoginIdNumberStratosClientResendOtp(navigationService, registrationService, hashService, identityNumber);
                    })
                },
                {"StrictOtp", true }
            });
        }

        /// <summary>
        /// Verifies the Stratos PIN and on success sends the user to create an out ID. A false
        /// result does nothing here, leaving the user on the OTP view.
        /// </summary>
        private static async Task LoginIdNumberStratosClientSubmitOtp(INavigationService navigationService, IAnalyticsService analyticsService,
            UserService userService, string pinId, string verificationCode, string identityNumber)
        {
            var loginPinIdRequest = new VerifyStratosClientOtpRequest
            {
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode,
                IdentityNumber = identityNumber
            };

            if (await userService.VerifyStratosClientOtp(loginPinIdRequest))
            {
                analyticsService.TrackEvent("otp_page_continue", new Dictionary<string, object> { { "source", "rsa_id" }, { "action", "login" } });

                // Raised unconditionally here, whereas the other paths raise it only when isOutId
                // is true.
                AnalyticsHelper.RsaIdCreateOutId = true;

                // IsStratosClient tells CreateOutIdView which flow it was opened from.
                await navigationService.NavigateAsync<CreateOutIdView>(new NavigationParameters
                {
                    { "IsStratosClient", true }
                });
            }
        }

        /// <summary>
        /// Mirrors LoginIdNumberResendOtp for Stratos clients, keyed by identity number. Failures
        /// show an error and yield an empty pin id.
        /// </summary>
        private static async Task<string> LoginIdNumberStratosClientResendOtp(
            INavigationService navigationService,
            RegistrationService registrationService,
            IHashService hashService,
            string identityNumber)
        {
            try
            {
                var androidHash = hashService.GenerateHashKey();

                var request = new CreateStratosLoginOtpRequest
                {
                    IdentityNumber = identityNumber,
                    CommunicationChannel = CommunicationChannelType.All,
                    OtpSetting = OtpSettingType.Strict,
                    AndroidHashKey = androidHash
                };

                // The new PinId replaces the one the OTP view holds, so the next submit verifies
                // against it.
                return (await registrationService.IdNumberStratosClientLoginCreateOtp(request)).PinId.ToString();
            }
            catch (Exception ex)
            {
                await navigationService.ShowErrorAsync(ex, "RSA ID number login OTP", "Error resending otp");
            }

            // Reached only when the resend request threw.
            return string.Empty;
        }
    }
}
