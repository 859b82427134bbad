using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.DeviceLinking
{
    /// <summary>
    /// Asks the user to let the app read their health data. Accepting opens the app's settings,
    /// where the device's health permission is granted, and returns to where the user came from.
    /// </summary>
    public class DeviceLinkViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ISettingsService _settingsService;

        public DeviceLinkViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            ISettingsService settingsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _settingsService = settingsService;

            RegisterHealthKitProviderCommand = new AsyncCommand(RegisterHealthProvider);
            ViewTermsAndConditionsCommand = new AsyncCommand(ViewTermsAndConditions);
        }

        public ICommand RegisterHealthKitProviderCommand { get; }
        public ICommand ViewTermsAndConditionsCommand { get; }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Device Link Screen", GetType());
        }

        private async Task RegisterHealthProvider()
        {
            _analyticsService.TrackEvent("link_a_device_accept", new Dictionary<string, object> { { "feature", "caltazo_life" } });
            _settingsService.OpenAppSettings();
            await _navigationService.GoBackAsync();
        }

        private Task ViewTermsAndConditions()
        {
            return _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                { "Heading", "Terms and conditions" },
                { "PageTitle", "Terms and conditions" },
                { "URL", AppSettings.AppInformation.TermsConditionsUrl }
            });
        }
    }
}
