using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Global
{
    /// <summary>
    /// Tells the user a device permission was refused and offers the app settings, where it can be
    /// granted; done leaves one page back or to the root, as the caller asked.
    /// </summary>
    public class PermissionFailureViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ISettingsService _settingsService;
        private PermissionFailureParameters _parameters = new PermissionFailureParameters();

        public PermissionFailureViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            ISettingsService settingsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _settingsService = settingsService;

            OpenSettingsCommand = new AsyncCommand(OpenSettings);
            DoneCommand = new AsyncCommand(Done);
        }

        public ICommand OpenSettingsCommand { get; }
        public ICommand DoneCommand { get; }

        public PermissionFailureParameters Parameters
        {
            get => _parameters;
            private set => SetProperty(ref _parameters, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A missing title or heading gets the general wording.
            Parameters = new PermissionFailureParameters
            {
                Title = parameters.GetValue<string>(nameof(PermissionFailureParameters.Title)) ?? "Permission",
                Heading = parameters.GetValue<string>(nameof(PermissionFailureParameters.Heading)) ?? "We were unable to access your device.",
                Message = parameters.GetValue<string>(nameof(PermissionFailureParameters.Message)),
                Behaviour = parameters.GetValue<PageBehaviour>(nameof(PermissionFailureParameters.Behaviour))
            };
            _analyticsService.TrackScreen("Permission Failure Screen", GetType());
        }

        private Task OpenSettings()
        {
            _analyticsService.TrackEvent("PermissionFailure Open App Settings", null);
            _settingsService.OpenAppSettings();
            return Task.CompletedTask;
        }

        private async Task Done()
        {
            if (Parameters.Behaviour == PageBehaviour.BackToRoot)
            {
                await _navigationService.GoBackToRootAsync();
            }
            else
            {
                await _navigationService.GoBackAsync();
            }
        }
    }
}
