/*
 * Drives a screen that requests a pointsman at the user's position. Initialize logs a view event
 * and takes the position and address from navigation parameters, falling back to the location
 * service when either is missing. The request command sends latitude, longitude and accuracy
 * through the assist service, then opens a success view or the shared failure view with a title
 * and message. The cancel command returns to the navigation root. CurrentPosition and
 * CurrentLocation are shared state: they are filled on initialize or refresh and read on submit.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist;
using CaltaZo.Mobile.Services.Api.Assist.Requests;
using CaltaZo.Mobile.Services.Location;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Assist.Pointsman
{
    using Serilog;
    using CaltaZo.Mobile.Framework;

    public class PointsmanViewModel : BaseViewModel, IInitialize
    {
        private readonly ILocationService _locationService;
        private readonly IAssistService _assistService;
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Both commands are built once in the constructor and exposed through read-only
        /// properties, so bindings always see the same instances.
        /// </summary>
        private readonly ICommand _requestAssistanceCommand;
        private readonly ICommand _cancelCommand;

        private string _currentLocation;
        private Position _currentPosition;

        public PointsmanViewModel(
            ILocationService locationService,
            IAssistService assistService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            _locationService = locationService;
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _assistService = assistService;

            _requestAssistanceCommand = new AsyncCommand(SubmitRequest);
            _cancelCommand = new AsyncCommand(Cancel);
        }

        /// <summary>
        /// Async void matches the interface, so the caller does not wait for the fallback refresh,
        /// which catches its own exceptions.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Pointsman", "Help@OUT");

            CurrentPosition = parameters.GetValue<Position>("CurrentPosition");
            CurrentLocation = parameters.GetValue<string>("CurrentLocation");

            // Either value missing triggers the lookup. For example, a position passed without an
            // address still causes a refresh that replaces both values.
            if (CurrentPosition == null || string.IsNullOrWhiteSpace(CurrentLocation))
            {
                await RefreshLocationPointsman();
            }
        }

        public Position CurrentPosition
        {
            get => _currentPosition;
            private set => SetProperty(ref _currentPosition, value);
        }

        public string CurrentLocation
        {
            get => _currentLocation;
            private set => SetProperty(ref _currentLocation, value);
        }

        public ICommand RequestAssistanceCommand => _requestAssistanceCommand;
        public ICommand CancelCommand => _cancelCommand;

        public async Task RefreshLocationPointsman()
        {
            // Both properties are set from one tuple. If the lookup throws, neither changes, so
            // CurrentPosition can stay null and a later submit goes to the failure view.
            try
            {
                (CurrentPosition, CurrentLocation) = await _locationService.GetPositionAndAddress();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Exception when refreshing location");
            }
        }

        private async Task SubmitRequest()
        {
            // Reads the property once so the null check and the request use the same position,
            // even if a refresh replaces it meanwhile.
            var currentPosition = CurrentPosition;

            // Without a position, no request is sent and no loading indicator is shown.
            if (currentPosition is null)
            {
                await _navigationService.NavigateAsync<AssistFailureView>(new NavigationParameters
                {
                    { "CurrentLocation", CurrentLocation },
                    { "Title", "Your request could not be completed" },
                    { "Message", "Unable to determine your location" },
                    { "IsGenericError", false },
                    { "AssistFailureView", AssistFailureViewEnum.Pointsman }
                });

                return;
            }

            // Loading starts only after the null check, and the finally block hides it on every
            // path below, including exceptions.
            await ShowLoading("Requesting pointsman...");

            try
            {
                var result = await _assistService.RequestPointsmanAsync(
                    new PointsmanRequest(currentPosition.Latitude, currentPosition.Longitude, currentPosition.Accuracy));

                // An unsuccessful result still returned normally, and its Message becomes the text
                // shown on the failure view.
                if (result.Success)
                {
                    _analyticsService.TrackEvent("Request Pointsman", new Dictionary<string, object>
                    {
                        { "Accuracy", currentPosition.Accuracy },
                        { "Latitude", currentPosition.Latitude },
                        { "Longitude", currentPosition.Longitude }
                    });

                    await _navigationService.NavigateAsync<PointsmanSuccessView>(new NavigationParameters
                    {
                        { "CurrentPosition", CurrentPosition },
                        { "CurrentLocation", CurrentLocation }
                    });
                }
                else
                {
                    await _navigationService.NavigateAsync<AssistFailureView>(new NavigationParameters
                    {
                        { "CurrentLocation", CurrentLocation },
                        { "Title", "Your request could not be completed" },
                        { "Message", result.Message },
                        { "IsGenericError", false },
                        { "AssistFailureView", AssistFailureViewEnum.Pointsman }
                    });
                }
            }
            catch (Exception)
            {
                // Exceptions from the request or from navigating to the success view land here,
                // and unlike the other failure paths no Message is passed.
                await _navigationService.NavigateAsync<AssistFailureView>(new NavigationParameters
                {
                    { "CurrentLocation", CurrentLocation },
                    { "Title", "Something went wrong on our system." },
                    { "IsGenericError", false },
                    { "AssistFailureView", AssistFailureViewEnum.Pointsman }
                });
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task Cancel()
        {
            // Leaves the whole flow rather than stepping back one page.
            await _navigationService.GoBackToRootAsync();
        }
    }
}
