/*
 * Drives a page shown when location access fails, reading its text, the permission level to
 * request, whether it is modal and an optional cancel callback from navigation parameters. The
 * settings command asks the location service whether a permission request should be made; if so it
 * requests one and, once granted, proceeds exactly as cancelling does. Otherwise it logs an
 * analytics event and opens the app's settings. Cancelling awaits the supplied callback with the
 * navigation service, or goes back when none was given. Initialize sets the permission flag and
 * callback that both commands read.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Global
{
    // This is a view model designed to be displayed within a standard Prism Page.
    // Please use PopupBaseViewModel if you want to display this within a popup
    public class LocationFailureViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocationService _locationService;
        private readonly ISettingsService _settingsService;
        /// <summary>
        /// Passed to both permission calls; false unless Initialize receives
        /// "RequireAlwaysPermission" as true.
        /// </summary>
        private bool _requireAlwaysPermission;
        private bool _navigationBarVisible;
        private string _message;
        private string _ctaText;
        private string _heading;
        /// <summary>
        /// Optional; when null, cancelling falls back to GoBackAsync on the injected navigation
        /// service.
        /// </summary>
        private Func<INavigationService, Task> _onCancel;

        public bool NavigationBarVisible
        {
            get { return _navigationBarVisible; }
            set { SetProperty(ref _navigationBarVisible, value); }
        }

        public string Message
        {
            get { return _message; }
            private set { SetProperty(ref _message, value); }
        }

        public string CtaText
        {
            get { return _ctaText; }
            private set { SetProperty(ref _ctaText, value); }
        }

        public string Heading
        {
            get { return _heading; }
            private set { SetProperty(ref _heading, value); }
        }

        // Command to request location permission or open the app settings
        public ICommand OpenLocationSettingsCommand { get; }

        // Command to cancel this modal or popup
        public ICommand CancelCommand { get; }

        public LocationFailureViewModel(
            ILocationService locationService,
            ISettingsService settingsService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _locationService = locationService;
            _settingsService = settingsService;

            OpenLocationSettingsCommand = new AsyncCommand(OpenLocationSettings);
            CancelCommand = new AsyncCommand(OnCancelAndProceed);
        }

        public void Initialize(INavigationParameters parameters)
        {
            Message = parameters.GetValue<string>(nameof(Message));
            CtaText = parameters.GetValue<string>(nameof(CtaText));
            Heading = parameters.GetValue<string>(nameof(Heading));
            // A modal presentation hides the bar; when "IsModal" is absent GetValue yields false,
            // so the bar shows.
            NavigationBarVisible = !parameters.GetValue<bool>("IsModal");
            _requireAlwaysPermission = parameters.GetValue<bool>("RequireAlwaysPermission");
            _onCancel = parameters.GetValue<Func<INavigationService, Task>>("OnCancel");

            // Runs after the parameters are read, so defaults replace only a heading or
            // call-to-action that arrived null or empty; Message gets no default.
            InitializeViewText();
        }

        private void InitializeViewText()
        {
            Heading = string.IsNullOrEmpty(Heading) ? "We were unable to access your background location" : Heading;
            CtaText = string.IsNullOrEmpty(CtaText) ? "OPEN LOCATION SETTINGS" : CtaText;
        }

        private async Task OpenLocationSettings()
        {
            // When a request is warranted, a denied result leaves this page open so the user can
            // try again.
            if (await _locationService.ShouldRequestPermissionsAsync(_requireAlwaysPermission))
            {
                var result = await _locationService.RequestPermissionsAsync(_requireAlwaysPermission);
                if (result)
                {
                    await OnCancelAndProceed();
                }
            }
            else
            {
                // Otherwise the page stays open while the user is sent to the app's settings
                // screen.
                _analyticsService.TrackEvent("LocationFailure Open App Settings", null);
                _settingsService.OpenAppSettings();
            }
        }

        private Task OnCancelAndProceed()
        {
            if (_onCancel != null)
            {
                return _onCancel(_navigationService);
            }
            else
            {
                return _navigationService.GoBackAsync();
            }
        }
    }
}
