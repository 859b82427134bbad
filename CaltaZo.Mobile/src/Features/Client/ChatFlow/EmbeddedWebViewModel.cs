/*
 * Backs a page that hosts a web view, configured entirely from the navigation parameters read in
 * Initialize: URLs, title, button text, flags, an optional analytics event, and the continue and
 * cancel commands supplied by the caller. OnNavigatedTo reports the analytics event once the page
 * is shown. The two bound close commands wrap the caller's commands. Continue logs analytics, then
 * awaits the caller's ContinueCommand with the navigation service. Cancel runs CancelCommand,
 * logs, publishes UpdateUserNotificationsEvent and navigates back. Initialize has to run before
 * either close command executes, because ContinueAndClose calls ContinueCommand directly.
 */
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    public class EmbeddedWebViewModel : BaseViewModel, IInitialize, INavigatedAware
    {
        private string _startUrl;

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IEventAggregator _eventAggregator;

        private string _continueButtonText;

        /// <summary>
        /// Set in Initialize from the caller's parameters; ContinueAndClose awaits it and passes
        /// the navigation service as its argument.
        /// </summary>
        public AsyncCommand ContinueCommand { get; set; }
        public ICommand ContinueAndCloseCommand { get; }
        public ICommand CancelCommand { get; set; }
        public ICommand CancelAndCloseCommand { get; }

        public string StartUrl
        {
            get { return _startUrl; }
            set { SetProperty(ref _startUrl, value); }
        }

        public string ContinueButtonText
        {
            get
            {
                return _continueButtonText;
            }
            set
            {
                SetProperty(ref _continueButtonText, value);
            }
        }

        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        private bool _showCloseIcon;
        public bool ShowCloseIcon
        {
            get
            {
                return _showCloseIcon;
            }
            set
            {
                SetProperty(ref _showCloseIcon, value);
            }
        }

        private bool _hideNavigationBar;
        public bool HideNavigationBar
        {
            get
            {
                return _hideNavigationBar;
            }
            set
            {
                SetProperty(ref _hideNavigationBar, value);
            }
        }

        public EmbeddedWebViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation, IEventAggregator eventAggregator)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _eventAggregator = eventAggregator;
            // The wrappers are built here, before Initialize supplies ContinueCommand and
            // CancelCommand, so they read those properties when they execute, not when they are
            // constructed.
            CancelAndCloseCommand = new AsyncCommand(CancelAndClose);
            ContinueAndCloseCommand = new AsyncCommand(ContinueAndClose);
        }

        private async Task ContinueAndClose()
        {
            // A null Parent or button text is sent as an empty string. This method never navigates
            // itself, so leaving the page is up to ContinueCommand, which receives the navigation
            // service.
            _analyticsService?.TrackEvent("Embedded view continue command", new Dictionary<string, object>
            {
                { "parent", Parent ?? "" },
                { "button", _continueButtonText ?? "" }
            });
            await ContinueCommand.ExecuteAsync(_navigationService);
        }

        private async Task CancelAndClose()
        {
            // Execute is not awaited, so asynchronous work in the caller's command may still be
            // running while analytics, the event publish and the back navigation proceed.
            CancelCommand?.Execute(_navigationService);
            _analyticsService?.TrackEvent("Embedded view cancel command", new Dictionary<string, object>
            {
                { "parent", Parent ?? "" },
                { "button", _continueButtonText ?? "" }
            });

            // Subscribers to UpdateUserNotificationsEvent are notified with no payload before the
            // page is left.
            _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();

            // Goes back with no parameters, using modal navigation and animation.
            await _navigationService.GoBackAsync(null, true, true);
        }

        public string Parent { get; set; }

        public string CancelUrl { get; set; }

        public string ContinueUrl { get; set; }

        public string FailedUrl { get; set; }

        private string AnalyticsEvent { get; set; }
        private Dictionary<string, object> AnalyticsEventData { get; set; }

        public void Initialize(INavigationParameters parameters)
        {
            // Prism's GetValue returns the type's default when a key is absent, so a missing
            // "ShowCloseIcon" or "HideNavigationBar" yields false and missing strings or commands
            // yield null.
            ContinueButtonText = parameters.GetValue<string>("ContinueButtonText");
            ContinueCommand = parameters.GetValue<AsyncCommand<INavigationService>>(nameof(ContinueCommand));
            CancelCommand = parameters.GetValue<AsyncCommand<INavigationService>>(nameof(CancelCommand));
            Title = parameters.GetValue<string>("Title");
            StartUrl = parameters.GetValue<string>("StartUrl");
            ContinueUrl = parameters.GetValue<string>("ContinueUrl");
            CancelUrl = parameters.GetValue<string>("CancelUrl");
            FailedUrl = parameters.GetValue<string>("FailedUrl");
            Parent = parameters.GetValue<string>("Parent");
            ShowCloseIcon = parameters.GetValue<bool>("ShowCloseIcon");
            AnalyticsEvent = parameters.GetValue<string>(nameof(AnalyticsEvent));

            // The event data is accepted either as a Dictionary or as a JObject converted through
            // ToObject. If neither is present, AnalyticsEventData stays null.
            if (parameters.TryGetValue<Dictionary<string, object>>(nameof(AnalyticsEventData), out var analyticsEvent))
            {
                AnalyticsEventData = analyticsEvent;
            }
            else if (parameters.TryGetValue<JObject>(nameof(AnalyticsEventData), out var eventDataJson))
            {
                AnalyticsEventData = eventDataJson.ToObject<Dictionary<string, object>>();
            }

            HideNavigationBar = parameters.GetValue<bool>(nameof(HideNavigationBar));
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // The event is tracked only when a name was supplied, and its data may be null. Prism
            // also calls this on back navigation to the page, so the event is recorded again each
            // time the page reappears.
            if (!string.IsNullOrEmpty(AnalyticsEvent))
            {
                _analyticsService.TrackEvent(AnalyticsEvent, AnalyticsEventData);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }
    }
}
