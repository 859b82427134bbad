/*
 * View model for a home assistance request screen. Initialize reads the assistance type, subtype,
 * location text and position from the navigation parameters. If the position or the location text
 * is missing, it asks the location service for both. The request command sends a rescue request
 * built from these stored values. On success it navigates to a success view that carries the case
 * number; otherwise it navigates to a failure view with either the server's message or a generic
 * error. The cancel command returns to the navigation root.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist;
using CaltaZo.Mobile.Services.Api.Assist.Requests;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Location;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.Assist.HomeAssistance
{
    public class HomeAssistViewModel : BaseViewModel, IInitialize
    {
        private readonly IAssistService _assistService;
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly ILocationService _locationService;
        private readonly ITorrelioService _torrelioService;

        #region Bindable properties

        private string _currentLocation;

        private Position _currentPosition;

        public Position CurrentPosition
        {
            get => _currentPosition;
            private set => SetProperty(ref _currentPosition, value);
        }
        #endregion

        private string _assistanceType;
        private string _assistanceSubType;

        private bool _isTorrelio;

        public HomeAssistViewModel(
            IAssistService assistService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            ILocationService locationService,
            ITorrelioService torrelioService) : base(popupNavigation)
        {
            _assistService = assistService;
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _locationService = locationService;
            _torrelioService = torrelioService;
        }

        /// <summary>
        /// Returns void to match IInitialize, so the caller is not held up while the location
        /// refresh at the end runs. RefreshLocationHomeAssist catches its own exceptions.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Home Assistance", "Help@Example", null);

            IsTorrelio = _torrelioService.IsTorrelioAvailable();

            // When the caller supplies no type, the request uses this fixed default code.
            if (!parameters.TryGetValue("AssistanceType", out _assistanceType))
            {
                _assistanceType = "0001";
            }
            // An absent subtype stays null, and the request is then sent without one.
            if (!parameters.TryGetValue("AssistanceSubType", out _assistanceSubType))
            {
                _assistanceSubType = null;
            }

            CurrentLocation = parameters.GetValue<string>("CurrentLocation");
            // Writes the field directly, so no change notification is raised for CurrentPosition
            // here, unlike CurrentLocation above.
            _currentPosition = parameters.GetValue<Position>("CurrentPosition");

            // For example, a supplied position with a location of "  " still triggers a refresh,
            // which replaces both the position and the address.
            if (_currentPosition == null || String.IsNullOrWhiteSpace(CurrentLocation))
            {
                await RefreshLocationHomeAssist();
            }
        }

        public string CurrentLocation
        {
            get => _currentLocation;
            set => SetProperty(ref _currentLocation, value);
        }

        public bool IsTorrelio
        {
            get => _isTorrelio;
            set => SetProperty(ref _isTorrelio, value);
        }

        #region Commands

        private ICommand _requestAssistanceCommand;
        /// <summary>
        /// Created on first access and cached, so every binding receives the same command instance.
        /// </summary>
        public ICommand RequestAssistanceCommand => _requestAssistanceCommand ?? (_requestAssistanceCommand = new AsyncCommand(RequestHomeAssistance));


        private ICommand _cancelAssistanceCommand;
        public ICommand CancelAssistanceCommand => _cancelAssistanceCommand ?? (_cancelAssistanceCommand = new AsyncCommand(Cancel));

        #endregion

        /// <summary>
        /// On failure it only logs the error and keeps the previous values, so a later request may
        /// go out with a null position.
        /// </summary>
        public async Task RefreshLocationHomeAssist()
        {
            try
            {
                (Position currentPosition, string currentLocation) = await _locationService.GetPositionAndAddress();
                CurrentPosition = currentPosition;
                CurrentLocation = currentLocation;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Exception when refreshing location");
            }
        }
        private async Task RequestHomeAssistance()
        {
            // Copies the position before the first await, so the coordinates sent stay fixed even
            // if a refresh finishes while the loader is shown.
            var position = _currentPosition;
            await ShowLoading("Requesting assistance...");

            try
            {
                // With no position, latitude, longitude and accuracy are all sent as null through
                // the null-conditional access.
                var result = await _assistService.SubmitRescueRequestAsync(new RescueRequest(_assistanceType, _assistanceSubType, position?.Latitude, position?.Longitude, position?.Accuracy));

                // Hides the loader before navigating in both the success and the failure branches.
                await HideLoading();

                if (result.Success)
                {
                    _analyticsService.TrackEvent("Request Home Assistance",
                        new Dictionary<string, object>() {{"Case Number", result.CaseNumber}});

                    await _navigationService.NavigateAsync<HomeAssistSuccessView>(
                        new NavigationParameters
                        {
                            { "CurrentLocation", _currentLocation },
                            { "CurrentPosition", _currentPosition },
                            { "CaseNumber", result.CaseNumber}
                        }); 
                }
                else
                {
                    // The server answered but reported failure, so its own message is shown and
                    // the error is flagged as not generic.
                    await _navigationService.NavigateAsync<AssistFailureView>(
                        new NavigationParameters
                        {
                            { "CurrentLocation", CurrentLocation },
                            { "Title", "Your request could not be completed" },
                            { "Message", result.Message },
                            { "IsGenericError", false },
                            { "AssistFailureView", AssistFailureViewEnum.Home }
                        });
                }
            }
            catch(Exception)
            {
                // An exception from the submit call skips the HideLoading call above, so the
                // loader is hidden here.
                await HideLoading();
                // A thrown exception gets the generic error flag and fixed text in place of a
                // server message.
                await _navigationService.NavigateAsync<AssistFailureView>(
                    new NavigationParameters
                    {
                        { "CurrentLocation", CurrentLocation },
                        { "Title", "Something went wrong on our system." },
                        { "Message", "Please call us on:" },
                        { "IsGenericError", true },
                        { "AssistFailureView", AssistFailureViewEnum.Home }
                    });
            }
        }

        private async Task Cancel()
        {
            // Goes back to the root of the navigation stack rather than to the previous page,
            // leaving the whole assistance flow.
            await _navigationService.GoBackToRootAsync();
        }
    }
}
