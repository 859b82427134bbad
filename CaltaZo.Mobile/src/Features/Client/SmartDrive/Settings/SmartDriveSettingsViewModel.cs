/*
 * Drives a settings screen that shows which of three device conditions still need attention:
 * location services off, location permission missing, or battery optimisation enabled.
 * AppearCommand re-checks the permission, then either raises change notifications for all three
 * flags so the view refreshes, or closes the page on the main thread when none applies. Two flags
 * are computed from the injected services on every read, while the permission flag is cached in a
 * field. The other commands go back, open system settings with an analytics event, or push the
 * battery optimisation intro screen.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Settings
{
    public class SmartDriveSettingsViewModel : BaseViewModel
    {
        private readonly ISettingsService _settingsService;
        private readonly ILocationService _locationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBatteryInfo _batteryInfo;
        private readonly INavigationService _navigationService;
        
        /// <summary>
        /// Starts true so the permission prompt shows until AppearCommand has checked.
        /// UpdateGpsAndBatteryStatus writes this field directly, bypassing SetProperty, and relies
        /// on its own RaisePropertyChanged calls instead.
        /// </summary>
        private bool _shouldShowLocationPermissions = true;

        public SmartDriveSettingsViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            ILocationService locationService,
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation,
            IBatteryInfo batteryInfo) 
            : base(popupNavigation)
        {
            _settingsService = settingsService;
            _locationService = locationService;
            _analyticsService = analyticsService;
            _batteryInfo = batteryInfo;
            _navigationService = navigationService;

            CloseCommand = new AsyncCommand(DismissAsync);
            OpenAppSettingsCommand = new Command(OpenAppSettings);
            AppearCommand = new AsyncCommand(UpdateGpsAndBatteryStatus);
            OpenLocationSettingsCommand = new Command(OpenLocationSettings);
            OpenBatteryOptimisationSettingsCommand = new AsyncCommand(OpenBatteryOptimisationSettings);
        }

        /// <summary>
        /// Computed on every read and not stored, so a binding only sees a change after
        /// RaisePropertyChanged is raised for this name.
        /// </summary>
        public bool ShouldShowLocationSettings => ! _locationService.IsEnabled;

        public bool ShouldShowLocationPermissions
        {
            get => _shouldShowLocationPermissions;
            set => SetProperty(ref _shouldShowLocationPermissions, value);
        }

        public bool ShouldShowBatteryOptimisation => _batteryInfo.CheckIsEnableBatteryOptimizations();

        public ICommand CloseCommand { get; }
        public ICommand AppearCommand { get; }
        public ICommand OpenAppSettingsCommand { get; }
        public ICommand OpenLocationSettingsCommand { get; }
        public ICommand OpenBatteryOptimisationSettingsCommand { get; }

        private async Task DismissAsync()
        {
            _analyticsService.TrackEvent("SmartDrive-Recording Settings -Cancel");
            await _navigationService.GoBackAsync();
        }

        private void OpenAppSettings()
        {
            _analyticsService.TrackEvent("SmartDrive-Location Permissions-Show");
            _settingsService.OpenAppSettings();
        }

        private void OpenLocationSettings()
        {
            _analyticsService.TrackEvent("SmartDrive-Location Settings-Show");
            _settingsService.OpenLocationSettings();
        }

        private async Task OpenBatteryOptimisationSettings()
        {
            // Whoever invokes the OnContinue callback supplies the navigation service, and the
            // callback goes back to the navigation root rather than one page.
            var parameters = new NavigationParameters
            {
                {"OnContinue", new Func<INavigationService, Task>(async navService => {
                    await navService.GoBackToRootAsync();
                })}
            };
            await _navigationService.NavigateAsync<BatteryOptimizationsIntroView>(parameters);
        }

        private async Task UpdateGpsAndBatteryStatus()
        {
            // DeviceHelper decides whether the check must require the always-on level of location
            // permission.
            var hasPermission = await _locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

            _shouldShowLocationPermissions = !hasPermission;

            // Example: location services on, permission granted and optimisation disabled make all
            // three false, so the page closes itself. Any single true keeps it open and refreshes
            // the bindings.
            if ( ShouldShowLocationSettings
                || ShouldShowBatteryOptimisation
                || _shouldShowLocationPermissions)
            {
                // All three names are raised because the two computed flags have no backing field
                // that could signal their own changes.
                RaisePropertyChanged(nameof(ShouldShowLocationSettings));
                RaisePropertyChanged(nameof(ShouldShowLocationPermissions));
                RaisePropertyChanged(nameof(ShouldShowBatteryOptimisation));
            }
            else
            {
                // Navigation is posted to the main thread, because execution after the await above
                // may resume on a different thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _navigationService.GoBackAsync();
                });
            }
        }
    }
}
