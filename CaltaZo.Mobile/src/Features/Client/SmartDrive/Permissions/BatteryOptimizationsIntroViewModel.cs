/*
 * Backs an intro screen that asks the user to let the app run in the background, logging an
 * analytics event at each step. Initialize must run first: it logs the show event and reads
 * optional OnClose and OnContinue callbacks from the navigation parameters. Each command ends by
 * invoking its callback with the navigation service, or by going back when no callback was passed.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Permissions
{
    public class BatteryOptimizationsIntroViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBatteryInfo _batteryInfo;

        /// <summary>
        /// Both callbacks are set in Initialize and stay null when the navigator passes no such
        /// parameter, which sends the commands to GoBackAsync.
        /// </summary>
        private Func<INavigationService, Task> _onClose;
        private Func<INavigationService, Task> _onContinue;
        public ICommand ShowBatteryOptimizationsPopupCommand { get; }
        public ICommand CloseCommand { get; }

        public BatteryOptimizationsIntroViewModel(
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IAnalyticsService analyticsService,
            IBatteryInfo batteryInfo)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _batteryInfo = batteryInfo;

            ShowBatteryOptimizationsPopupCommand = new AsyncCommand(ShowBatteryOptimizationsPopup);
            CloseCommand = new AsyncCommand(Close);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackEvent("smartdrive_battery_optimisation_show");

            _onClose = parameters.GetValue<Func<INavigationService, Task>>("OnClose");
            _onContinue = parameters.GetValue<Func<INavigationService, Task>>("OnContinue");
        }

        private async Task ShowBatteryOptimizationsPopup()
        {
            _analyticsService.TrackEvent("smartdrive_battery_optimisation_got_it");

            // DisplayAlert returns true only for the "GO TO SETTINGS" button and false for "NO,
            // THANKS".
            var isAllow = await Application.Current.MainPage.DisplayAlert("",
                "Allow the CaltaZo app to run in the background for accurate SmartDrive readings.",
                "GO TO SETTINGS",
                "NO, THANKS");

            if (isAllow)
            {
                _analyticsService.TrackEvent("smartdrive_battery_optimisation_allowed");

                // Called only on accept, and its result is not awaited or checked, so the flow
                // below continues either way.
                _batteryInfo.StartSetting();
            }
            else
                _analyticsService.TrackEvent("smartdrive_battery_optimisation_denied");

            // Continue runs whether the user accepted or declined, so the caller's next step does
            // not depend on the choice.
            if (_onContinue != null)
                await _onContinue.Invoke(_navigationService);
            else
                await _navigationService.GoBackAsync();
        }

        private async Task Close()
        {
            _analyticsService.TrackEvent("smartdrive_battery_optimisation_close");

            // Close skips the prompt and uses OnClose, so callers can handle dismissal apart from
            // continuing.
            if (_onClose != null)
                await _onClose.Invoke(_navigationService);
            else
                await _navigationService.GoBackAsync();
        }
    }
}
