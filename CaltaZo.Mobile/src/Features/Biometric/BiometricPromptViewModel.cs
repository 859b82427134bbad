/*
 * Runs a screen where the user either turns on biometric login or declines it, then moves on
 * through a success page, location-permission checks and an optional battery-optimization intro to
 * the dashboard. Two toggles that exclude each other set EnableBiometrics and CanContinue.
 * Continue either saves the registration's fingerprint token to the biometric account store and
 * sets the local flag, or goes straight to the success step. The success page is handed a delegate
 * that runs Completed, which hands off to the location-permission helper and falls back to the
 * battery check when that helper does not navigate.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using Plugin.Connectivity.Abstractions;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Biometric
{
    public class BiometricPromptViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly IAnalyticsService _analyticsService;
        private readonly RegistrationService _registrationService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly ILocationService _locationService;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly IBatteryInfo _batteryInfo;
        /// <summary>
        /// Built once in the constructor around Completed and passed to the success page as its
        /// "OnContinue" parameter, so the post-success flow runs from that page's navigation
        /// service.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;

        /// <summary>
        /// State behind the two toggles: at most one of _enableToggled and _notNowToggled is true
        /// after any toggle. _canContinue is true only while one of them is on.
        /// </summary>
        private bool _enableBiometrics;
        private bool _canContinue;
        private bool _enableToggled;
        private bool _notNowToggled;

        public ICommand EnableCommand { get; }

        public ICommand NotNowCommand { get; }

        public ICommand ContinueCommand { get; set; }

        public ICommand CallCaltazoCommand { get; }

        public BiometricPromptViewModel(IPopupNavigation popupNavigation, INavigationService navigationService,
            IBiometricAccountStore biometricAccountStore, IAnalyticsService analyticsService, RegistrationService registrationService,
            ILocalAppSettings localAppSettings, IPanicAssistUserService panicAssistUserService,
            ILocationService locationService, IActivityRecognitionPermission activityRecognitionPermission, IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _biometricAccountStore = biometricAccountStore;
            _analyticsService = analyticsService;
            _registrationService = registrationService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;
            _onCompleted = async (navService) => await Completed(navService);

            ContinueCommand = new AsyncCommand(Continue);

            EnableCommand = new Command(ToggleEnable);

            NotNowCommand = new Command(ToggleNotNow);

            CallCaltazoCommand = new AsyncCommand(CallCaltazo);
        }

        public bool EnableBiometrics
        {
            get => _enableBiometrics;
            set => SetProperty(ref _enableBiometrics, value);
        }

        public bool CanContinue
        {
            get => _canContinue;
            set => SetProperty(ref _canContinue, value);
        }

        public bool EnableToggled
        {
            get => _enableToggled;
            set => SetProperty(ref _enableToggled, value);
        }

        public bool NotNowToggled
        {
            get => _notNowToggled;
            set => SetProperty(ref _notNowToggled, value);
        }

        private async Task CallCaltazo()
        {
            await CallOUTHelper.CallCaltaZo(false, false);
        }

        /// <summary>
        /// Turning Enable on clears Not Now and sets EnableBiometrics. Turning it off leaves
        /// EnableBiometrics true but drops CanContinue. Example: both off, tap Enable, and
        /// CanContinue becomes true; tap again, EnableToggled becomes false and CanContinue false,
        /// so Continue does nothing.
        /// </summary>
        private void ToggleEnable()
        {
            // Tracked on every tap, whether the toggle ends up on or off.
            _analyticsService.TrackEvent("biometric_yes_toggle", null);

            EnableToggled = !EnableToggled;
            if (EnableToggled)
            {
                NotNowToggled = false;
                EnableBiometrics = true;
            }

            CanContinue = EnableToggled || NotNowToggled;
        }

        /// <summary>
        /// Mirrors ToggleEnable: turning Not Now on clears Enable and forces EnableBiometrics to
        /// false, so a later Continue skips the biometric store.
        /// </summary>
        private void ToggleNotNow()
        {
            _analyticsService.TrackEvent("biometric_no_toggle", null);

            NotNowToggled = !NotNowToggled;
            if (NotNowToggled)
            {
                EnableToggled = false;
                EnableBiometrics = false;
            }

            CanContinue = EnableToggled || NotNowToggled;
        }

        private async Task Continue()
        {
            // Makes Continue a no-op until one of the two toggles is selected, whatever the
            // command's own enablement.
            if (CanContinue == false)
                return;

            if (EnableBiometrics)
            {
                try
                {
                    await ShowLoading("Setting up biometrics...");
                    // Stores the fingerprint token from the registration's user information
                    // together with the prompt texts. The local setting below is set only if this
                    // call returns without throwing, so a failed save leaves biometric login off.
                    await _biometricAccountStore.Save(_registrationService.UserInformation.FingerprintToken, "Biometric Authentication", "Please authenticate to log in.", false, "Cancel", "Fallback method");
                    _localAppSettings.BiometricAuthenticationEnabled = true;
                    // Because this runs inside the try, a failure while navigating to the success
                    // page is handled by the same catch blocks as a failed save.
                    await OnSuccess();
                }
                catch (BiometricAuthenticationException bae)
                {
                    Log.Warning(bae, "Error while registering for fingerprint token");
                    await _navigationService.GoBackAsync();

                    // A message on the exception is shown under a "Keychain Error" heading.
                    // Otherwise the exception itself is passed to the generic error display.
                    if (bae.Message != null)
                    {
                        await _navigationService.ShowErrorAsync("Error", "Keychain Error", bae.Message, PageBehaviour.Pop);
                    }
                    else
                    {
                        await _navigationService.ShowErrorAsync(bae, "Error", null, null, PageBehaviour.Pop);
                    }
                }
                catch (HttpException httpException)
                {
                    Log.Warning(httpException, "Error while registering for fingerprint token");
                    await _navigationService.GoBackAsync();
                    await _navigationService.ShowErrorAsync(httpException, "Error", null, null, PageBehaviour.Pop);
                }
                catch (Exception exception)
                {
                    Log.Warning(exception, "Error while registering for fingerprint token");
                    await _navigationService.GoBackAsync();
                    await _navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
                }
                finally
                {
                    // Runs on every path, so the loading indicator is hidden after success
                    // navigation as well as after an error.
                    await HideLoading();
                }
            }
            else
            {
                // Declining never touches the account store or the BiometricAuthenticationEnabled
                // setting.
                await OnSuccess();
            }
        }

        private async Task OnSuccess()
        {
            // "option" records EnableToggled, so it is true when the user chose to enable
            // biometrics and false when they chose Not Now.
            _analyticsService.TrackEvent("biometric_continue", new Dictionary<string, object>
            {
                {"source", AnalyticsHelper.GetLoginRegistrationSource()},
                {"option", EnableToggled},
                {"policy_number", _registrationService.UserInformation.PolicyNumber}
            });

            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                {"ContinueButtonText", "DONE"},
                {"Heading", "You're done!"},
                {"Message", "Welcome to the innovative CaltaZo App, where you can get even more OUT."},
                {"OnContinue", _onCompleted},
                {"PageTitle", string.Empty}
            });
        }

        /// <summary>
        /// Uses the navigation service passed in for the location-permission step. The battery
        /// fallback below uses this view model's own _navigationService instead.
        /// </summary>
        private async Task Completed(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("login_success_done", new Dictionary<string, object>
            {
                {"source", AnalyticsHelper.GetLoginRegistrationSource()},
                {"option", AnalyticsHelper.GetCreateOutIdOption()},
                {"policy_number", _registrationService.UserInformation.PolicyNumber},
                {"client", _localAppSettings.IsClient}
            });

            // The helper reports whether it navigated into location sharing. It is given the
            // dashboard navigation as a delegate, so that path can still end at the dashboard.
            var locationSharingNavigated = await IdNumberRegistrationHelper.CheckLocationPermissions(
                    navigationService, _localAppSettings, _panicAssistUserService, _locationService,
                    _activityRecognitionPermission,
                    async (navService) => await NavigateToDashboard(navService));

            // Only when no location navigation took place does the flow continue to the
            // battery-optimization check.
            if (!locationSharingNavigated)
                await NavigateToBatteryOptimizationOrSuccessView();
        }

        private async Task NavigateToBatteryOptimizationOrSuccessView()
        {
            // The intro page is shown only when both checks pass: battery optimizations report as
            // enabled and the user is registered for SmartDrive. Failing either check goes
            // straight to the dashboard.
            if (!_batteryInfo.CheckIsEnableBatteryOptimizations())
            {
                await NavigateToDashboard(_navigationService);
                return;
            }


            if (!_localAppSettings.IsRegisteredForSmartDrive)
            {
                await NavigateToDashboard(_navigationService);
                return;
            }

            // Closing and continuing share one handler, so leaving the intro either way ends at
            // the dashboard.
            var navigationParameters = new NavigationParameters
            {
                {"OnClose", new Func<INavigationService, Task>(OnBatteryOptimizationsDone)},
                {"OnContinue", new Func<INavigationService, Task>(OnBatteryOptimizationsDone)}
            };
            await _navigationService.NavigateAsync<BatteryOptimizationsIntroView>(navigationParameters);
        }

        private async Task NavigateToDashboard(INavigationService navigationService)
        {
            // The loading indicator covers the navigation to the master-detail root and is hidden
            // once that navigation has been awaited.
            await ShowLoading("Fetching your policy information");
            await navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
            await HideLoading();
        }

        /// <summary>
        /// Forwards to NavigateToDashboard with whatever navigation service the battery intro page
        /// supplies.
        /// </summary>
        private async Task OnBatteryOptimizationsDone(INavigationService navService)
        {
            await NavigateToDashboard(navService);
        }
    }
}
