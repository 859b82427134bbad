/*
 * Backs the SmartDrive scorecard screen: when the view appears or is refreshed, it checks location
 * availability and permission, then loads a driving score from the telematics service and copies
 * its rounded ratings, notes and progress into bindable properties. The settings warning flags are
 * computed from GPS status, battery optimisation and the overlay state rather than stored, so the
 * code raises their change notifications by hand after each update. Tab icon selection is exposed
 * through IsSelected and CurrentIcon. The remaining commands each record an analytics event and
 * then navigate to a feedback, info, web, deregistration or settings page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Client.SmartDrive.Deregister;
using CaltaZo.Mobile.Features.Client.SmartDrive.Settings;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using Plugin.Connectivity;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    public class ScoreCardViewModel : BaseViewModel, IInitialize, IIconChange
    {
        private readonly TelematicsService _telematicsService;
        private readonly INavigationService _navigationService;
        private readonly IBatteryInfo _batteryInfo;
        private readonly IAnalyticsService _analyticsService;
        private readonly ISettingsService _settingsService;
        private readonly ILocationService _locationService;
        private bool _gpsActive;
        private double _progress;
        private double _timeRating;
        private double _speedRating;
        private double _drivingRating;
        /// <summary>
        /// Progress scaled to a percentage; it is only written through the Progress setter.
        /// </summary>
        private double _progressValue;
        private double _distanceRating;
        private double _phoneUsageRating;
        private bool _isSelected;
        private static readonly TimeSpan s_StaleThreshold = TimeSpan.FromMinutes(20);
        public ICommand FaqCommand { get; }
        public ICommand RateCommand { get; }
        public ICommand AppearCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand ScoreCardCommand { get; }
        public ICommand DeregisterCommand { get; }
        public ICommand WhatIsSmartDriveCommand { get; }
        public ICommand TermsAndConditionsCommand { get; }
        public ICommand NavigateToSmartDriveSettingsCommand { get; }
        public ScoreCardViewModel(TelematicsService telematicsService, ISettingsService settingsService, ILocationService locationService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _settingsService = settingsService;
            _locationService = locationService;
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _batteryInfo = batteryInfo;
            _telematicsService = telematicsService;

            // Both commands run the same refresh, but only the manual refresh passes true, which
            // restarts the telematics service before the score is fetched.
            RefreshCommand = new AsyncCommand(() => Refresh(true));
            AppearCommand = new AsyncCommand(() => Refresh(false));
            FaqCommand = new AsyncCommand(FAQ);
            ScoreCardCommand = new AsyncCommand(ScoreCard);
            RateCommand = new AsyncCommand(RateTheProgramme);
            DeregisterCommand = new AsyncCommand(Deregister);
            WhatIsSmartDriveCommand = new AsyncCommand(WhatIsSmartDrive);
            TermsAndConditionsCommand = new AsyncCommand(TermsAndConditions);
            NavigateToSmartDriveSettingsCommand = new AsyncCommand(NavigateToSmartDriveSettingsAsync);
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // SetProperty returns true only when the value actually changes, so CurrentIcon is
                // re-announced only on a real selection change; CurrentIcon has no backing field,
                // and bindings to it would not update without this call.
                if (SetProperty(ref _isSelected, value))
                    RaisePropertyChanged("CurrentIcon");
            }
        }

        public string CurrentIcon
        {
            get
            {
                if (!IsSelected)
                    return UnselectedIcon;

                return SelectedIcon;
            }
        }

        public string SelectedIcon => "icon_smartdrive_selected.png";
        public string UnselectedIcon => "icon_smartdrive_unselected.png";

        private string _phoneUsageMessage = string.Empty;
        private string _personalMessage = string.Empty;
        private string _distanceMessage = string.Empty;
        private string _drivingMessage = string.Empty;
        private string _speedMessage = string.Empty;
        private string _timeMessage = string.Empty;
        private string _progressMessage = string.Empty;
        /// <summary>
        /// Starts true so the overlay covers the scorecard until a loaded score shows complete
        /// progress or a non-zero rating.
        /// </summary>
        private bool _showOverlay = true;

        /// <summary>
        /// Called by Prism when the view model is initialised; it only records a content view
        /// event, and data loading is left to AppearCommand.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("ScoreCard View", "SmartDrive");
        }

        public double Progress
        {
            get {return _progress;}
            set
            {
                SetProperty(ref _progress, value);
                 // Keeps ProgressValue in step as a percentage: a Progress of 0.45 gives a
                 // ProgressValue of 45.
                 ProgressValue = value * 100;
            }
        }

        public string PersonalMessage
        {
            get {return _personalMessage;}
            set {SetProperty(ref _personalMessage, value);}
        }

        public string PhoneUsageMessage
        {
            get {return _phoneUsageMessage;}
            set {SetProperty(ref _phoneUsageMessage, value);}
        }

        /// <summary>
        /// These two flags split the settings warning between the normal layout and the overlay, so
        /// at most one is true; because they are computed, they are re-raised by hand after the GPS
        /// and score updates.
        /// </summary>
        public bool ShowSettingsWarning => ShouldShowSettingsWarning && !ShowOverlay;

        public bool ShowOverlaySettingsWarning => ShouldShowSettingsWarning && ShowOverlay;

        public string DistanceMessage
        {
            get {return _distanceMessage;}
            set {SetProperty(ref _distanceMessage, value);}
        }

        public string DrivingMessage
        {
            get {return _drivingMessage;}
            set {SetProperty(ref _drivingMessage, value);}
        }

        public string ProgressMessage
        {
            get {return _progressMessage;}
            set {SetProperty(ref _progressMessage, value);}
        }
        public double PhoneUsageRating
        {
            get {return _phoneUsageRating;}
            set {SetProperty(ref _phoneUsageRating, value);}
        }
        public double DistanceRating
        {
            get {return _distanceRating;}
            set {SetProperty(ref _distanceRating, value);}
        }

        public string SpeedMessage
        {
            get {return _speedMessage;}
            set {SetProperty(ref _speedMessage, value);}
        }

        public string TimeMessage
        {
            get {return _timeMessage;}
            set {SetProperty(ref _timeMessage, value);}
        }

        public bool ShowOverlay
        {
            get => _showOverlay;
            set => SetProperty(ref _showOverlay, value);
        }

        public bool GpsActive
        {
            get {return _gpsActive;}
            set {SetProperty (ref _gpsActive, value);}
        }

        public double ProgressValue
        {
            get { return _progressValue; }
            set { SetProperty(ref _progressValue, value); }
        }


        public double DrivingRating
        {
            get { return _drivingRating; }
            set { SetProperty(ref _drivingRating, value); }
        }

        public double SpeedRating
        {
            get { return _speedRating; }
            set { SetProperty(ref _speedRating, value); }
        }

        public double TimeRating
        {
            get { return _timeRating; }
            set { SetProperty(ref _timeRating, value); }
        }

        /// <summary>
        /// True when location is off or not permitted, or when battery optimisation is enabled; it
        /// is evaluated afresh on each read.
        /// </summary>
        public bool ShouldShowSettingsWarning => !GpsActive || _batteryInfo.CheckIsEnableBatteryOptimizations();

        private async Task Refresh(bool force)
        {
            // Runs before the loading indicator and outside the try block; it handles its own
            // exceptions, so a location failure cannot stop the score load.
            await UpdateGpsAndBatteryOptimisedStatusAsync();

            await ShowLoading("Retrieving your scores...");

            try
            {
                if (force)
                {
                    // If StartAsync throws, the catch below shows the error message and no score
                    // is fetched.
                    await _telematicsService.StartAsync();
                }

                await UpdateScoresAndFeedback();

                _analyticsService.TrackEvent("SmartDrive-Scorecard-Refresh");

                // Progress is a fraction, so P0 formats it as a whole percentage: 0.456 displays
                // as about 46 percent. If the service returned no score, the previous Progress is
                // reused here.
                ProgressMessage = string.Format(ValueProgressMessage, Progress);

                await HideLoading();
            }
            catch (Exception e)
            {
                // Hiding the indicator is repeated here because the call in the try block is
                // skipped when an earlier step throws.
                await HideLoading();

                Serilog.Log.Error(e, "Unable to get score.");

                ProgressMessage = ErrorProgressMessage;
            }
        }

        internal const string ValueProgressMessage = "You're {0:P0} of the way towards getting your SmartDrive score. Keep driving smartly and check back soon.";
        internal const string ErrorProgressMessage = "We were unable to retrieve your scorecard information at this time. Please try again later.";

        private async Task UpdateScoresAndFeedback()
        {
            // A null score leaves every rating, note and the overlay state as they were after the
            // last successful load.
            Score score = await _telematicsService.GetScoreAsync();
            if (score == null)
            {
                return;
            }

            // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4;
            // these rounded values feed the overlay test below, so they must be set first.
            PhoneUsageRating = Math.Round(score.PhoneUsage);
            DrivingRating = Math.Round(score.Smoothness);
            DistanceRating = Math.Round(score.Distance);
            TimeRating = Math.Round(score.TimeOfDay);
            SpeedRating = Math.Round(score.Speed);

            PhoneUsageMessage = score.PhoneUsageNotes;
            DrivingMessage = score.SmoothnessNotes;
            DistanceMessage = score.DistanceNotes;
            TimeMessage = score.TimeOfDayNotes;
            SpeedMessage = score.SpeedNotes;
            PersonalMessage = score.Notes;

            // The overlay stays up only while progress is below 1 and the four rounded ratings
            // other than phone usage sum to zero or less. For example, Progress 0.6 with ratings
            // 0, 0, 0, 0 shows it, while any rating of 1 hides it; a Progress of 1 or more hides
            // it regardless of ratings.
            ShowOverlay = score.Progress < 1 &&
                          DistanceRating + DrivingRating + TimeRating + SpeedRating <= 0;

            Progress = score.Progress;

            // Re-raised because ShowOverlay may have just changed, and both warning flags depend
            // on it.
            RaisePropertyChanged(nameof(ShowSettingsWarning));
            RaisePropertyChanged(nameof(ShowOverlaySettingsWarning));
        }

        private async Task UpdateGpsAndBatteryOptimisedStatusAsync()
        {
            try
            {
                // Permissions are checked only when location services are enabled; otherwise
                // GpsActive becomes false without a permission check.
                var result = _locationService.IsEnabled;

                // The device-specific result of RequiresAlwaysLocationPermission decides which
                // level of location permission is checked.
                if (result)
                    result = await _locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

                GpsActive = result;
            }
            catch
            {
                // Any failure in the check counts as GPS being unavailable, which turns the
                // settings warning on.
                GpsActive = false;
            }
            finally
            {
                // Raised in finally so the warning flags refresh on both the success and failure
                // paths.
                RaisePropertyChanged(nameof(ShowSettingsWarning));
                RaisePropertyChanged(nameof(ShowOverlaySettingsWarning));
            }
        }

        /// <summary>
        /// This and each navigation method below record their analytics event before awaiting
        /// navigation, so the event is logged even if navigation then fails.
        /// </summary>
        private async Task RateTheProgramme()
        {
            _analyticsService.TrackEvent("SmartDrive-Rate the programme");

            // Opens the feedback page with SmartDriveMenu passed under the FeatureType key.
            await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
            {
                {
                    "FeatureType", FeedbackFeatureType.SmartDriveMenu
                }
            });
        }

        private async Task WhatIsSmartDrive()
        {
            _analyticsService.TrackEvent("SmartDrive-Dashboard-About-Show");

            await _navigationService.NavigateAsync<SmartDriveInfoFirstView>();
        }

        private async Task FAQ()
        {
            _analyticsService.TrackEvent("SmartDrive-Dashboard-FAQ-Show");

            // The web view is given an address from the app settings and its titles under the URL,
            // PageTitle and Heading keys; ScoreCard and TermsAndConditions use the same three keys
            // with their own values.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {
                    "URL", AppSettings.SmartDrive.FaqUrl
                }
                ,{
                     "PageTitle", "FAQ"
                }
                , {
                    "Heading", "SmartDrive FAQ"
                }
            });
        }

        private async Task ScoreCard()
        {
            _analyticsService.TrackEvent("SmartDrive-Scorecard Info-Show");

            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {
                    "URL", AppSettings.SmartDrive.ScoreCardUrl
                }
                ,{
                    "PageTitle", "Scorecard"
                }
                ,{
                    "Heading", "Know your driving scorecard"
                }
            });
        }

        private async Task TermsAndConditions()
        {
            _analyticsService.TrackEvent("SmartDrive-Dashboard-Ts and Cs-Show");

            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {
                    "URL", AppSettings.SmartDrive.TermsConditionsUrl
                }
                ,{
                    "PageTitle", "Terms & conditions"
                }
                ,{
                    "Heading", "SmartDrive terms & conditions"
                }
            });
        }

        private async Task Deregister()
        {
            _analyticsService.TrackEvent("SmartDrive-Deregister-Show");

            // Navigates without parameters, unlike the web view pages above.
            await _navigationService.NavigateAsync<DeregisterView>();
        }

        private async Task NavigateToSmartDriveSettingsAsync()
        {
            _analyticsService.TrackEvent("SmartDrive-Recording Settings-Show");

            await _navigationService.NavigateAsync<SmartDriveSettingsView>();
        }
    }
}
