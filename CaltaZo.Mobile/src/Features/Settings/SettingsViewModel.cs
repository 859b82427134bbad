/*
 * Backs the settings screen, where the user turns biometric login and DvP notifications on or off,
 * triggers a manual Health Kit sync, opens device linking and sees the app version. The
 * constructor checks whether biometrics are usable and whether this is a dev or test build, and
 * Initialize then copies the stored flags into the two switch properties. Turning biometrics on
 * first refreshes the login so a new fingerprint token lands on the shared registration user
 * information, and then saves that token to the biometric store. Each toggle command reads its
 * switch property as the current state, picks enable or disable from it, and flips the property
 * only on a success path.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.DeviceLinking;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Background;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Services.Vehicle;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Refit;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Settings
{
    public class SettingsViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _pageDialogService;
        private readonly RegistrationService _registrationService;
        private readonly UserService _userService;
        private readonly AccountService _accountService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly SecureStorageService _secureStorageService;
        private readonly IBackgroundTaskService _backgroundTaskService;
        private readonly TelematicsService _telematicsService;
        /// <summary>
        /// Holds the biometric switch state. It is set in Initialize and changed by the two
        /// biometric branches, never directly by the command.
        /// </summary>
        private bool _enableToggled;
        private bool _canUseFingerprint;
        /// <summary>
        /// Holds the DvP switch state. It is written by Initialize, by EnableDvPSetting after the
        /// telematics call, and when biometrics are enabled.
        /// </summary>
        private bool _dvpEnableToggled;
        private bool _isDevOrTestingBuild;

        public ICommand FingerprintToggledCommand { get; }
        public ICommand DoneCommand { get; }
        public ICommand NavigateToDeviceLinkingCommand { get; }

        public ICommand SyncHealthKitDataCommand { get; }
        public ICommand EnableDvPToggledCommand { get; }

        public SettingsViewModel(IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPageDialogService pageDialogService,
            IPopupNavigation popupNavigation,
            RegistrationService registrationService,
            UserService userService,
            AccountService accountService,
            IEventAggregator eventAggregator,
            ILocalAppSettings localAppSettings,
            IBiometricAccountStore biometricAccountStore,
            SecureStorageService secureStorageService,
            IBackgroundTaskService backgroundTaskService,
            TelematicsService telematicsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _pageDialogService = pageDialogService;
            _registrationService = registrationService;
            _userService = userService;
            _accountService = accountService;
            _eventAggregator = eventAggregator;
            _localAppSettings = localAppSettings;
            _biometricAccountStore = biometricAccountStore;
            _secureStorageService = secureStorageService;
            _backgroundTaskService = backgroundTaskService;
            _telematicsService = telematicsService;

            // Each command wraps one private async method, so all five handlers run
            // asynchronously.
            FingerprintToggledCommand = new AsyncCommand(ToggleFingerprintSetting);
            DoneCommand = new AsyncCommand(Done);
            NavigateToDeviceLinkingCommand = new AsyncCommand(OpenDeviceLink);
            SyncHealthKitDataCommand = new AsyncCommand(SyncHealthKitData);
            EnableDvPToggledCommand = new AsyncCommand(EnableDvPSetting);

            // If biometrics are not available, the status's error text is attached to
            // EnableToggled through the base class validation helpers, and Initialize later forces
            // the switch off.
            var result = _biometricAccountStore.CanAuthenticate(false);
            CanUseFingerprint = result == BiometricAvailabilityStatus.Available;
            if (!CanUseFingerprint)
            {
                ValidateProperties();
                SetPropertyError(nameof(EnableToggled), result.ErrorText());
            }

            // Because && binds tighter than ||, the iOS check applies only to the Debug flag. The
            // Development, Testing and DevTesting flags qualify on any platform. For example, an
            // Android build with only Debug set gives false, while an iOS Debug build gives true.
            IsDevOrTestingBuild = Device.RuntimePlatform == Device.iOS
                                  && RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.HasFlag(RuntimeEnvironment.Debug)
                                  || RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.HasFlag(RuntimeEnvironment.Development)
                                  || RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.HasFlag(RuntimeEnvironment.Testing)
                                  || RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.HasFlag(RuntimeEnvironment.DevTesting);
        }
        /// <summary>
        /// Runs the background service's Health Kit sync by hand behind a loading indicator.
        /// </summary>
        private async Task SyncHealthKitData()
        {
            try
            {
                await ShowLoading();
                var success = await _backgroundTaskService.SyncHealthKitData();

                // A false result shows an error page with PageBehaviour.Pop. An exception is only
                // logged, with no dialog.
                if (!success)
                {
                    await _navigationService.ShowErrorAsync("Health Kit Sync", "Health Kit Sync",
                        "Failed to Sync Health kit data", PageBehaviour.Pop);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Failed to call background service manually");

            }
            finally
            {
                // The finally block hides the indicator on every path, including when ShowLoading
                // or the sync throws.
                await HideLoading();
            }

        }
        /// <summary>
        /// Reads the installed version from Xamarin.Essentials VersionTracking on each access.
        /// </summary>
        public String AppVersion => VersionTracking.CurrentVersion;

        public bool CanUseFingerprint
        {
            get => _canUseFingerprint;
            set => SetProperty(ref _canUseFingerprint, value);
        }

        public bool EnableToggled
        {
            get => _enableToggled;
            set => SetProperty(ref _enableToggled, value);
        }

        public bool IsDevOrTestingBuild
        {
            get => _isDevOrTestingBuild;
            set => SetProperty(ref _isDevOrTestingBuild, value);
        }

        public bool DvPEnableToggled
        {
            get => _dvpEnableToggled;
            set => SetProperty(ref _dvpEnableToggled, value);
        }

        /// <summary>
        /// Evaluated on every read, with no backing field. It is true only when the user is
        /// registered for SmartDrive and the device runs Android.
        /// </summary>
        public bool ShowDvPSetting
        {
            get
            {
                if (!_localAppSettings.IsRegisteredForSmartDrive)
                    return false;
                return DeviceInfo.Platform.Equals(DevicePlatform.Android);
            }
        }

        /// <summary>
        /// The biometric switch starts on only if biometrics are usable now and the stored flag is
        /// set. So a stored true still shows off when CanUseFingerprint is false.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            EnableToggled = CanUseFingerprint && _localAppSettings.BiometricAuthenticationEnabled;
            DvPEnableToggled = _localAppSettings.DvPNotificationsEnabled;
        }

        private async Task Done()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// EnableToggled still holds the state from before the tap: false leads to enabling and
        /// true leads to disabling. Each branch flips the property itself.
        /// </summary>
        private async Task ToggleFingerprintSetting()
        {
            _analyticsService.TrackEvent("Settings Page - Fingerprint setting toggled");
            if (!EnableToggled)
            {
                await EnableBiometricAuthentication();
            }
            else
            {
                await DisableBiometricAuthentication();
            }
        }

        private async Task EnableBiometricAuthentication()
        {
            try
            {
#pragma warning disable CS0618 // Type or member is obsolete
                // RefreshLogin catches its own exceptions and reports them, so a failed refresh
                // arrives here as false, not as an exception.
                var refreshSucceeded = await RefreshLogin();

                if (refreshSucceeded)
                {
                    
                    // The fingerprint token goes behind the device's biometrics, as the biometric
                    // prompt after login stores it; biometric login reads it back.
                    await _biometricAccountStore.Save(_registrationService.UserInformation.FingerprintToken);

                    _analyticsService.TrackEvent("Settings Page - Enabled fingerprint");
                    // The toggle and the persisted flag change only after the token is
                    // stored. If the save throws, the switch stays off and the catch below reports
                    // the error.
                    EnableToggled = !EnableToggled;
                    _localAppSettings.BiometricAuthenticationEnabled = true;
                    // This resyncs the on-screen DvP switch with the stored setting. It makes no
                    // telematics call and does not change the DvPNotificationsEnabled setting.
                    DvPEnableToggled = _localAppSettings.DvPNotificationsEnabled;
                    if (_localAppSettings.IsRegisteredForSmartDrive)
                    {
                        await _pageDialogService.DisplayAlertAsync(
                         "Night driving protection",
                         "Please note: You will only be able to login using biometric authentication, until your policy is active. If you wish to login with your username and password, you will need to disable biometric authentication. If you are already covered, please now add your policy.",
                         "OK");
                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync("Success", "Biometric authentication was activated successfully.", "OK");
                    }
                }
                else
                {
                    _analyticsService.TrackEvent("enable_biometrics_refresh_failed");
                    EnableToggled = false;
                }
            }
            catch (Exception exception)
            {
                // A wrong-password API error gets its own analytics event and message and returns
                // early without the warning log. Every other exception is logged and shown with
                // its message.
                if (exception is ApiException)
                {
                    var apiException = exception as ApiException;
                    if (apiException.IsWrongPasswordError())
                    {
                        _analyticsService.TrackEvent("enable_biometrics_refresh_failed_wrong_password");
                        await _navigationService.ShowErrorAsync(exception, "Error", "Biometric activation failed",
                            "You have entered a wrong password. Log out and use correct password to enable fingerprint", PageBehaviour.Pop);
                        return;
                    }
                }

                Log.Warning(exception, "Error while changing fingerprint authentication setting");
                await _navigationService.ShowErrorAsync("Error", "Keychain Error", exception.Message);
            }
        }

        /// <summary>
        /// Gets a new token set from the stored refresh token and the saved auth code, and reports
        /// success as a bool instead of throwing.
        /// </summary>
        private async Task<bool> RefreshLogin()
        {
            try
            {
                var refreshToken = await _secureStorageService.GetValue("RefreshToken");
                var tokenResponse = await _accountService.LoginRefresh(_localAppSettings.AuthCode, refreshToken, true);

                // A null response returns false without any dialog, unlike the exception path
                // below.
                if (tokenResponse == null)
                {
                    return false;
                }

                // The fingerprint token is put on the shared UserInformation here.
                // EnableBiometricAuthentication reads it from there right after this returns true.
                _registrationService.UserInformation.FingerprintToken = tokenResponse.FingerprintToken;
                _registrationService.UserInformation.Email = _localAppSettings.Username;
                // CompleteLogin receives the full token response before the profile update event
                // is published.
                await _userService.CompleteLogin(tokenResponse);

                // Subscribers to ProfileUpdateEvent are told that profile data changed after the
                // refreshed login.
                _eventAggregator.GetEvent<ProfileUpdateEvent>().Publish();
                return true;
            }
            catch (Exception e)
            {
               Log.Error(e, "Login refresh while activating biometric authentication failed");
                await _navigationService.ShowErrorAsync(e, "Error",
                    "Error creating biometric token", null, PageBehaviour.Pop);

                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation first. Answering No leaves the switch, the store and the stored
        /// flag unchanged.
        /// </summary>
        private async Task DisableBiometricAuthentication()
        {
            _analyticsService.TrackEvent("biometric_settings_no_toggle");
            if (
                !await _pageDialogService.DisplayAlertAsync("Disable biometric login",
                    "Are you sure? You will need to re-authenticate if you want to enable it again.", 
                    "Yes" , "No")
            )
            {
                _analyticsService.TrackEvent("disable_biometrics_no");
                return;
            }

            _analyticsService.TrackEvent("disable_biometrics_yes");
       
            // The switch flips to off before the store is cleared. If Delete throws, the switch
            // stays off while BiometricAuthenticationEnabled keeps its earlier value.
            EnableToggled = !EnableToggled;

            _analyticsService.TrackEvent("Settings Page - Disabled fingerprint");
            try
            {
                _biometricAccountStore.Delete();
                // The stored flag is cleared only after Delete returns without throwing.
                _localAppSettings.BiometricAuthenticationEnabled = false;
            }
            catch (BiometricAuthenticationException exception)
            {
                Log.Warning(exception, "Error while changing fingerprint authentication setting");

                // A message is shown as a keychain error. Otherwise the exception-based error
                // overload is used with no custom text.
                if (exception.Message != null)
                {
                    await _navigationService.ShowErrorAsync("Error", "Keychain Error", exception.Message, PageBehaviour.Pop);
                }
                else
                {
                    await _navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Something unexpected went wrong while deactivating biometric authentication");
                await _navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
            }

        }

        /// <summary>
        /// Navigates to the device linking page. A failed navigation result shows an error with the
        /// message of the exception it carries.
        /// </summary>
        private async Task OpenDeviceLink()
        {
            var deviceLinkingNavigation = await _navigationService.NavigateAsync<DeviceLinkView>();

            if (!deviceLinkingNavigation.Success)
            {
                await _navigationService.ShowErrorAsync(deviceLinkingNavigation.Exception, "Device linking error",
                    deviceLinkingNavigation.Exception.Message);
            }
        }

        private async Task EnableDvPSetting()
        {
            _analyticsService.TrackEvent("Settings Page - DvP setting toggled");
            // The current switch value picks the target, so false enables DvP and true disables
            // it.
            if (!DvPEnableToggled)
            {
                await SetDvPEnabled(true);
            }
            else
            {
                await SetDvPEnabled(false);
            }
            // The switch flips only after SetDvPEnabled completes. If that call throws, this
            // method does not catch it, the flip is skipped and the stored setting keeps its
            // earlier value.
            DvPEnableToggled = !DvPEnableToggled;
        }

        /// <summary>
        /// The telematics service is called before the local flag is written, so
        /// DvPNotificationsEnabled changes only if the service call completes.
        /// </summary>
        private async Task SetDvPEnabled(bool dvpEnabled)
        {
            await _telematicsService.SetDvPEnabled(dvpEnabled);
            _localAppSettings.DvPNotificationsEnabled = dvpEnabled;
        }

    }
}
