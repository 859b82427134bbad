/*
 * Loads the device position and the panic-assist coverage areas around it, and lets the user
 * switch the map between armed and medical coverage. Each arrival on the screen runs
 * OnNavigatedTo, which calls GetLocationAndCoverageAreas; that refreshes the position first and
 * then fetches areas for it, so the fetch sees the newest CurrentPosition. The fetched
 * CoverageAreasResult is shared state: the load and both tap commands overwrite its Polygons with
 * a copy of the selected list and publish that same object through CoverageMapUpdatedEvent. After
 * a forward arrival with a known position, a coverage message is chosen and an analytics event is
 * sent; a missing position shows an alert instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class PanicAssistCoverageMapViewModel : BaseViewModel, IInitialize, INavigatedAware
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocationService _locationService;
        private readonly ILocalAppSettings _appSettings;
        private readonly IPanicAssistCoverageAreasService _coverageAreasService;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;
        private readonly ITorrelioService _torrelioService;
        private readonly IEventAggregator _eventAggregator;
        private Position _currentPosition;
        /// <summary>
        /// Set after the first permission request; once true, a later refresh that still lacks
        /// permission clears the position instead of asking again, so the user is prompted at most
        /// once per view model instance.
        /// </summary>
        private bool _permissionsRequested;
        private CoverageAreasResult _coverageAreas;
        private bool _isBackNavigation;
        private bool _hasLocation;
        private bool _isTorrelio;
        private string _coverageMessage;
        /// <summary>
        /// The two tab flags start with medical selected; ArmedTapped and MedicalTapped always set
        /// them to opposite values, and GetCoverageAreas uses ArmedTappedBool to pick which polygon
        /// list the map shows.
        /// </summary>
        private bool _armedTappedbool = false;
        private bool _medicalTappedbool = true;

        private bool _hasMedical;
        public bool HasMedical { get => _hasMedical; set => SetProperty(ref _hasMedical, value); }

        private bool _hasArmed;
        public bool HasArmed { get => _hasArmed; set => SetProperty(ref _hasArmed, value); }

        public bool MedicalTappedBool
        {
            get => _medicalTappedbool;
            set => SetProperty(ref _medicalTappedbool, value);
        }
        public bool ArmedTappedBool
        {
            get => _armedTappedbool;
            set => SetProperty(ref _armedTappedbool, value);
        }

        /// <summary>
        /// This class's own event, raised only through NotifyPropertyChanged; the CurrentPosition
        /// and CoverageAreas setters raise it after calling SetProperty.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        public string CoverageMessage
        {
            get => _coverageMessage;
            set => SetProperty(ref _coverageMessage, value);
        }
        protected virtual void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {

            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public bool IsTorrelio
        {
            get => _isTorrelio;
            set => SetProperty(ref _isTorrelio, value);
        }


        public ICommand MedicalCommand { get; set; }
        public ICommand ArmedCommand { get; set; }

        public PanicAssistCoverageMapViewModel(
            ILocationService locationService,
            ILocalAppSettings appSettings,
            IPanicAssistCoverageAreasService coverageAreasService,
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation,
            IPageDialogService dialogService,
            ITorrelioService torrelioService,
            IEventAggregator eventAggregator) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _locationService = locationService;
            _appSettings = appSettings;
            _coverageAreasService = coverageAreasService;
            _navigationService = navigationService;
            _dialogService = dialogService;
            _torrelioService = torrelioService;
            _eventAggregator = eventAggregator;

            MedicalCommand = new Xamarin.Forms.Command(MedicalTapped);
            ArmedCommand = new Xamarin.Forms.Command(ArmedTapped);
        }

        public bool HasLocation
        {
            get => _hasLocation;
            private set => SetProperty(ref _hasLocation, value);
        }

        public Position CurrentPosition
        {
            get => _currentPosition;
            private set
            {
                SetProperty(ref _currentPosition, value);
                NotifyPropertyChanged(nameof(CurrentPosition));
            }
        }


        public CoverageAreasResult CoverageAreas
        {
            get => _coverageAreas;
            set
            {
                SetProperty(ref _coverageAreas, value);
                NotifyPropertyChanged(nameof(CoverageAreas));
            }
        }







        public void Initialize(INavigationParameters parameters)
        {
            // Torrelio availability is read once here and not refreshed on later arrivals.
            _analyticsService.TrackScreen("Panic Coverage Map Screen", GetType());
            IsTorrelio = _torrelioService.IsTorrelioAvailable();
        }

        private async Task RefreshLocation()
        {
            var accessGiven = false;
            // When permission is missing and a request was already made, the method returns with
            // no position rather than prompting again; with permission already granted no request
            // is made.
            if (!await _locationService.CheckPermissionsAsync(false))
            {
                if (_permissionsRequested)
                {
                    HasLocation = false;
                    CurrentPosition = null;
                    return;
                }

                accessGiven = await _locationService.RequestPermissionsAsync(false);
                _permissionsRequested = true;
                _appSettings.LocationPrompted = true;
            }
            else
            {
                accessGiven = true;
            }
            // A position is fetched only when access was granted and the location service reports
            // itself enabled; otherwise position stays null.
            var locationEnabled = accessGiven && _locationService.IsEnabled;
            Position position = null;
            if (locationEnabled)
            {
                try
                {
                    // Any failure while reading the position is swallowed, leaving position null,
                    // so HasLocation becomes false and GetCoverageAreas falls back to empty areas
                    // instead of the whole load failing.
                    position = await _locationService.GetPositionAsync(50, TimeSpan.FromSeconds(10));
                }
                catch (Exception)
                { }
            }

            HasLocation = position != null;
            CurrentPosition = position;
        }

        private async Task GetCoverageAreas()
        {
            // Without a position no request is sent: an empty result with both flags false
            // replaces the areas, no map event is published and HasMedical keeps its old value.
            if (CurrentPosition == null)
            {
                CoverageAreas = new CoverageAreasResult()
                {
                    Polygons = new List<Polygon>(),
                    ArmedPolygons = new List<Polygon>(),
                    MedicalPolygons = new List<Polygon>(),
                    IsArmedResponseAvailable = false,
                    IsMedicalAvailable = false
                };
                return;
            }

            var result = await _coverageAreasService.GetCoverageAreas(new CoverageAreaRequest
            {
                Latitude = CurrentPosition.Latitude,
                Longitude = CurrentPosition.Longitude
            });
            CoverageAreas = result;
            // Polygons becomes a new list copied from the list matching the selected tab, so
            // adding to or removing from Polygons leaves ArmedPolygons and MedicalPolygons
            // unchanged; with medical selected, the default, the map gets MedicalPolygons.
            CoverageAreas.Polygons = new List<Polygon>(ArmedTappedBool ? CoverageAreas.ArmedPolygons : CoverageAreas.MedicalPolygons);
            _eventAggregator.GetEvent<CoverageMapUpdatedEvent>().Publish(CoverageAreas);
            // HasMedical is true only when medical cover exists and the medical tab is selected;
            // HasArmed is not updated here, only in ArmedTapped.
            HasMedical = CoverageAreas.IsMedicalAvailable && MedicalTappedBool;
        }
        private void ArmedTapped()
        {
            ArmedTappedBool = true;
            MedicalTappedBool = false;
            // Selecting armed swaps the map to a fresh copy of ArmedPolygons and republishes the
            // same result object; this relies on CoverageAreas having been set by a load.
            CoverageAreas.Polygons = new List<Polygon>(CoverageAreas.ArmedPolygons);
            _eventAggregator.GetEvent<CoverageMapUpdatedEvent>().Publish(CoverageAreas);
            // HasArmed is true only with armed cover and the armed tab selected; HasMedical keeps
            // its previous value.
            HasArmed = CoverageAreas.IsArmedResponseAvailable && ArmedTappedBool;
        }
        private void MedicalTapped()
        {
            MedicalTappedBool = true;
            ArmedTappedBool = false;
            // Selecting medical swaps the map to a fresh copy of MedicalPolygons and republishes
            // the same result object, again relying on a completed load.
            CoverageAreas.Polygons = new List<Polygon>(CoverageAreas.MedicalPolygons);
            _eventAggregator.GetEvent<CoverageMapUpdatedEvent>().Publish(CoverageAreas);
            // HasArmed is left unchanged here, so it keeps whatever the last armed tap set.
            HasMedical = CoverageAreas.IsMedicalAvailable && MedicalTappedBool;
        }

        private async Task GetLocationAndCoverageAreas()
        {
            await ShowLoading("Loading coverage areas...");
            try
            {
                // The position must be refreshed first because GetCoverageAreas reads
                // CurrentPosition to build its request.
                await RefreshLocation();
                await GetCoverageAreas();
                // The overlay is hidden before any alert is shown; the finally block hides it
                // again on every path, including errors.
                await HideLoading();
                if (_isBackNavigation)
                {
                    return;
                }
                if (CurrentPosition == null)
                {
                    _analyticsService.TrackEvent("Panic Coverage Map No Location", null);
                    await _dialogService.DisplayAlertAsync("No location", "Your current location could not be determined.", "OK");
                }
                else
                {
                    LogCoverageAnalytics();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading location and areas, the alert and coverage analytics reach this handler.
                Log.Error(ex, "PanicAssistCoverageMapViewModel -> GetLocationAndCoverageAreas exception: {@Error}", ex.Message);

                // Any failure leads to the error page through a path one level up, passing title,
                // heading and message parameters.
                await _navigationService.NavigateAsync("../ErrorView", new NavigationParameters
                {
                    { "PageTile", "Coverage Areas" },
                    { "Heading", "Error" },
                    { "Message", "Something went wrong on our system." }
                }, true, false);
            }
            finally
            {
                await HideLoading();
            }
        }

        private void LogCoverageAnalytics()
        {
            // Exactly one message is chosen for each combination of the two flags: medical only,
            // armed only, both through the nested check, or neither through the else branch; for
            // example medical true and armed false sets the medical-only text and the later checks
            // leave it alone. CoverageMessage is set only here, so it is not updated when the
            // position is missing or on back navigation.
            if (_coverageAreas.IsMedicalAvailable && !_coverageAreas.IsArmedResponseAvailable)
            {
                CoverageMessage = "You are covered for medical response only.";
            }
            if (_coverageAreas.IsArmedResponseAvailable && !_coverageAreas.IsMedicalAvailable)
            {
                CoverageMessage = "You are covered for armed response only.";
            }

            if (_coverageAreas.IsMedicalAvailable)
            {
                if (_coverageAreas.IsArmedResponseAvailable)
                {
                    CoverageMessage = "You are covered for armed and medical response.";
                }
            }
            else if (!_coverageAreas.IsArmedResponseAvailable)
            {
                CoverageMessage = "You are not currently covered for Panic assistance.";
            }
            // The flags are sent as their string forms, "True" or "False".
            var attributes = new Dictionary<string, object>
            {
                { "is_medical_available", _coverageAreas.IsMedicalAvailable.ToString() },
                { "is_armed_response_available", _coverageAreas.IsArmedResponseAvailable.ToString() }
            };
            _analyticsService.TrackEvent("pa_map_coverage", attributes);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Being async void, the load runs without the caller awaiting it; its exceptions are
        /// handled inside GetLocationAndCoverageAreas.
        /// </summary>
        public async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Read on every arrival, because Initialize is not called when returning to this
            // screen; returning skips the alert and analytics.
            _isBackNavigation = parameters.GetNavigationMode() == NavigationMode.Back;
            await GetLocationAndCoverageAreas();
        }
    }
}
