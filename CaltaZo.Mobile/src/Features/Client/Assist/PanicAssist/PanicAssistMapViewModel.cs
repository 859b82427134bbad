using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.PanicAssist;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events;
using Plugin.Geolocator.Abstractions;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// A running call-out: its status, the responder on the way and both positions for the map,
    /// from the updates the incident service publishes, with cancel and chat. A finished call-out
    /// leaves for home.
    /// </summary>
    public class PanicAssistMapViewModel : BaseViewModel, IInitialize, IDestructible
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IPanicAssistIncidentService _panicAssistIncidentService;
        private readonly IEventAggregator _eventAggregator;
        private int _callOutId;
        private bool _isTest;
        private string _status;
        private string _responderEta;
        private string _responderDetails;
        private string _message;
        private bool _isFinished;
        private readonly SubscriptionToken _updateToken;
        private readonly SubscriptionToken _userLocationToken;
        private readonly SubscriptionToken _errorToken;
        private readonly SubscriptionToken _connectivityLostToken;

        public PanicAssistMapViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IPageDialogService pageDialogService, IPanicAssistIncidentService panicAssistIncidentService,
            IEventAggregator eventAggregator, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _pageDialogService = pageDialogService;
            _panicAssistIncidentService = panicAssistIncidentService;
            _eventAggregator = eventAggregator;

            CancelCommand = new AsyncCommand(CancelCallOut);
            ChatCommand = new AsyncCommand(() => _navigationService.NavigateAsync<PanicAssistChatView.PanicAssistChatView>(
                new NavigationParameters { { "CalloutId", _callOutId } }));
            DoneCommand = new AsyncCommand(() => _navigationService.GoBackToRootAsync());

            _updateToken = _eventAggregator.GetEvent<PanicAssistUpdateEvent>().Subscribe(OnUpdate, ThreadOption.UIThread);
            _userLocationToken = _eventAggregator.GetEvent<PanicAssistUserLocationUpdateEvent>().Subscribe(OnUserLocation, ThreadOption.UIThread);
            _errorToken = _eventAggregator.GetEvent<PanicAssistErrorEvent>().Subscribe(OnError, ThreadOption.UIThread);
            _connectivityLostToken = _eventAggregator.GetEvent<PanicAssistConnectivityLostEvent>().Subscribe(OnConnectivityLost, ThreadOption.UIThread);
        }

        public event EventHandler<UserLocationsUpdatedEventArgs> UserLocationsUpdated;
        public event EventHandler<ResponderLocationsUpdatedEventArgs> ResponderLocationsUpdated;

        public ICommand CancelCommand { get; }
        public ICommand ChatCommand { get; }
        public ICommand DoneCommand { get; }

        public string Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public string ResponderEta
        {
            get => _responderEta;
            set => SetProperty(ref _responderEta, value);
        }

        public string ResponderDetails
        {
            get => _responderDetails;
            set => SetProperty(ref _responderDetails, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public bool IsFinished
        {
            get => _isFinished;
            set => SetProperty(ref _isFinished, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _callOutId = parameters.GetValue<int>("CallOutId");
            _isTest = parameters.GetValue<bool>("Type");
            Status = States.Created;
            Message = _isTest
                ? "This is a test. Please answer when we call to let us know that you're okay."
                : "Help is on the way. Please answer when we call.";
            _analyticsService.TrackScreen("Panic Assist Map Screen", GetType());
        }

        private void OnUpdate(PanicAssistUpdateEventPayload payload)
        {
            var callout = payload?.LocationUpdateReturnCalloutResponse?.Callout;
            if (callout == null)
            {
                return;
            }

            Status = callout.Status;
            var dispatch = callout.IncidentInformation?.FirstOrDefault()?.DispatchInformation;
            ResponderEta = dispatch?.CalloutResponseEta?.Duration;

            var responder = dispatch?.Responder;
            if (responder != null)
            {
                ResponderDetails = $"{responder.Callsign} {responder.VehicleColour} {responder.VehicleMake} {responder.VehicleModel} {responder.VehicleLicensePlate}".Trim();
                if (responder.ResponderLocation != null)
                {
                    ResponderLocationsUpdated?.Invoke(this, new ResponderLocationsUpdatedEventArgs(new Location
                    {
                        Latitude = responder.ResponderLocation.Latitude,
                        Longitude = responder.ResponderLocation.Longitude
                    }, ResponderEta));
                }
            }

            if (string.Equals(Status, States.ResponderCompleted, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Status, States.Closed, StringComparison.OrdinalIgnoreCase))
            {
                IsFinished = true;
                Message = "Your call-out has been closed.";
            }
        }

        private void OnUserLocation(Position position)
        {
            UserLocationsUpdated?.Invoke(this, new UserLocationsUpdatedEventArgs(position));
        }

        /// <summary>
        /// After many failed updates the service gives up (true); before that it only warns.
        /// </summary>
        private void OnError(bool stopped)
        {
            Message = stopped
                ? "We can no longer reach our call centre from the app. If you still need help, please call us."
                : "We are having trouble reaching our call centre. We will keep trying.";
            IsFinished = stopped;
        }

        private void OnConnectivityLost()
        {
            Message = "You have no internet connection. We will keep trying.";
        }

        private async Task CancelCallOut()
        {
            var confirmed = await _pageDialogService.DisplayAlertAsync("Cancel Panic Assistance",
                "Are you sure you want to cancel this call-out?", "Yes", "No");
            if (!confirmed)
            {
                return;
            }

            try
            {
                await ShowLoading("Cancelling...");
                await _panicAssistIncidentService.DismissIncident();
                _analyticsService.TrackEvent("panic assist incident cancelled", new Dictionary<string, object>
                {
                    { "type", _isTest ? "Test" : "Not" },
                    { "callout_id", _callOutId }
                });
                await HideLoading();
                await _navigationService.GoBackToRootAsync();
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Panic Assistance");
            }
        }

        /// <summary>
        /// The page is gone, so its updates stop.
        /// </summary>
        public new void Destroy()
        {
            _eventAggregator.GetEvent<PanicAssistUpdateEvent>().Unsubscribe(_updateToken);
            _eventAggregator.GetEvent<PanicAssistUserLocationUpdateEvent>().Unsubscribe(_userLocationToken);
            _eventAggregator.GetEvent<PanicAssistErrorEvent>().Unsubscribe(_errorToken);
            _eventAggregator.GetEvent<PanicAssistConnectivityLostEvent>().Unsubscribe(_connectivityLostToken);
        }
    }
}
