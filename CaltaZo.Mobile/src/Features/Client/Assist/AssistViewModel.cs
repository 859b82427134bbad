/*
 * Builds the assistance landing tab as a Prism view model. InitializeAsync records a view event
 * and calls CreateLayout, which turns tiles fetched from the assist service into an emergency
 * group and an other-services group of AssistTypes, each carrying the command that drives its
 * navigation. Pointsman and home assistance first pass through ShouldNavigateToFeature, which
 * refreshes the device location and can block navigation, while roadside and accident-tow requests
 * first look for an open rescue case. CurrentPosition and CurrentLocation are shared state written
 * by RefreshLocation and read when those navigation parameters are built. Tab activation,
 * selection changes and arrival by navigation trigger analytics, an icon switch, a location
 * refresh or a direct jump into the home maintenance consent flow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.FeatureManagement;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Client.Assist.HomeAssistance;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Features.Client.Assist.Pointsman;
using CaltaZo.Mobile.Features.Client.Assist.RoadAssistance;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.Rescue;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Whizzoh;
using Prism;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using PolicyService = CaltaZo.Mobile.Services.Api.Policy.PolicyService;

namespace CaltaZo.Mobile.Features.Client.Assist;

/// <summary>
/// IsActive and IsActiveChanged come from IActiveAware, IsSelected and the icon properties serve
/// IIconChange, and OnNavigatedTo and OnNavigatedFrom come from INavigatedAware.
/// </summary>
public class AssistViewModel : BaseViewModel, IInitializeAsync, IActiveAware, INavigatedAware, IIconChange
{
    private readonly IPanicAssistUserService _panicAssistUserService;
    private readonly IAssistService _assistService;
    private readonly ILocationService _locationService;
    private readonly INavigationService _navigationService;
    private readonly IAnalyticsService _analyticsService;
    private readonly ILocalAppSettings _localAppSettings;
    private readonly PolicyService _policyService;
    private readonly IUberForRescueService _uberForRescueService;
    private readonly AppConfigurationService _appConfigurationService;
    private readonly IWhizzohIntegrationService _whizzohIntegrationService;

    /// <summary>
    /// Only CreateLayout assigns this, and it replaces the whole collection, so bindings get one
    /// change notification per layout build.
    /// </summary>
    private ObservableCollection<AssistTypeGroup> _assistTypesList;
    
    /// <summary>
    /// Written only by RefreshLocation through its tuple assignment. ShouldNavigateToFeature reads
    /// it to decide whether location is available.
    /// </summary>
    private Position _currentPosition;

    private string _currentLocation;

    private bool _isActive;

    private bool _isSelected;

    public event EventHandler IsActiveChanged;

    public bool IsActive
    {
        get => _isActive;
        // OnTabActive is passed as the change callback, so it runs when the value changes and then
        // reads the new IsActive.
        set => SetProperty(ref _isActive, value, OnTabActive);
    }

    public ObservableCollection<AssistTypeGroup> AssistTypesList
    {
        get => _assistTypesList;
        set => SetProperty(ref _assistTypesList, value);
    }

    public ICommand PanicAssistCommand { get; }
    public ICommand PointsmanCommand { get; }
    public ICommand OpenWizzohCommand { get;}

    public Position CurrentPosition
    {
        get => _currentPosition;
        private set => SetProperty(ref _currentPosition, value);
    }

    public string CurrentLocation
    {
        get => _currentLocation;
        set => SetProperty(ref _currentLocation, value);
    }

    /// <summary>
    /// When the policy service's ContainsNamibianPolicy flag is set, this is false and CreateLayout
    /// leaves out the panic assistance tile.
    /// </summary>
    public bool EligibleForPanicAssistance => !_policyService.ContainsNamibianPolicy;

    /// <summary>
    /// Set by CreateLayout from a feature flag. It is a plain auto-property, so a binding is not
    /// told when it changes.
    /// </summary>
    public bool ShowHomeMaintenance { get; set; }
    public bool ShowLicenceDiscRenewal { get; set; }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            // Only an actual change of selection re-raises CurrentIcon, because CurrentIcon is
            // computed and raises no notification of its own.
            if (SetProperty(ref _isSelected, value))
            {
                RaisePropertyChanged(nameof(CurrentIcon));
            }
        }
    }

    /// <summary>
    /// For example, with IsSelected true this returns "icon_helpatout_selected.png", and with it
    /// false the unselected image.
    /// </summary>
    public string CurrentIcon => IsSelected ? SelectedIcon : UnselectedIcon;

    public string SelectedIcon => "icon_helpatout_selected.png";

    public string UnselectedIcon => "icon_helpatout_unselected.png";

    public AssistViewModel(ILocationService locationService,
        IAnalyticsService analyticsService,
        PolicyService policyService,
        IPanicAssistUserService panicAssistUserService,
        ILocalAppSettings localAppSettings,
        INavigationService navigationService,
        IPopupNavigation popupNavigation,
        IUberForRescueService uberForRescueService,
        AppConfigurationService appConfigurationService,
        IWhizzohIntegrationService whizzohIntegrationService,
        IAssistService assistService)
        : base(popupNavigation)
    {
        _locationService = locationService;
        _panicAssistUserService = panicAssistUserService;
        _navigationService = navigationService;
        _analyticsService = analyticsService;
        _policyService = policyService;
        _localAppSettings = localAppSettings;
        _uberForRescueService = uberForRescueService;
        _appConfigurationService = appConfigurationService;
        _whizzohIntegrationService = whizzohIntegrationService;
        _assistService = assistService;

        // Each command wraps one async navigation method. OpenWizzohCommand passes an empty
        // source, so its analytics data gets no "source" entry.
        PanicAssistCommand = new AsyncCommand(NavigateToPanicAssist);
        PointsmanCommand = new AsyncCommand(NavigateToPointsMen);
        OpenWizzohCommand = new AsyncCommand(() => NavigateToWizzoh(""));
    }

    public async Task InitializeAsync(INavigationParameters parameters)
    {
        // Recorded before the layout is fetched, so the view event is logged even if CreateLayout
        // throws.
        _analyticsService.TrackContentViewEvent("Landing View", "Help@OUT", null);

        await CreateLayout();
    }

    /// <summary>
    /// Maps a tile key from the assist service to a command. The roadside and accident-tow keys
    /// share NavigateToRoadAssistance and differ only in RescueType, and each lambda captures that
    /// tile's own type and subtype. An unrecognised key returns null, so that tile is listed with
    /// no command bound.
    /// </summary>
    private ICommand GetCommandForAssistanceTile(string key, string assistanceType, string assistanceSubType)
    {
        switch (key)
        {
            case "0001": // Roadside assistance
                return new AsyncCommand(async () => await NavigateToRoadAssistance(RescueType.Roadside, assistanceType, assistanceSubType));
            case "0002": // Home assistance
                return new AsyncCommand(async () => await NavigateToHomeAssistance(assistanceType, assistanceSubType));
            case "0003": // Accident towing
                return new AsyncCommand(async () => await NavigateToRoadAssistance(RescueType.AccidentTow, assistanceType, assistanceSubType));
            default:
                return null;
        }
    }

    /// <summary>
    /// Keyed the same way as GetCommandForAssistanceTile, so a tile's image and action stay
    /// matched. An unrecognised key gives a null image source.
    /// </summary>
    private string GetImageSourceForAssistanceTile(string key)
    {
        switch(key)
        {
            case "0001": // Roadside assistance
                return "HAO_RoadsideAssist";
            case "0002": // Home assistance
                return "HAO_HomeAssist";
            case "0003": // Accident towing
                return "icon_vehicle_acc_claim";
            default:
                return null;
        }
    }

    /// <summary>
    /// Example: if the service returns keys 0001 and 0002 and the user is eligible for panic
    /// assistance, EMERGENCY SERVICES lists the panic tile and then the two service tiles in
    /// service order. OTHER SERVICES lists home maintenance, when the flag and IsClient allow it,
    /// and then the pointsman tile.
    /// </summary>
    public async Task CreateLayout()
    {
        // Exceptions from the assist service are not caught here and surface through
        // InitializeAsync.
        var tiles = await _assistService.GetAssistTiles();

        var tempList = new List<AssistTypeGroup>();

        var emergencyList = new List<AssistTypes>();
        var otherList = new List<AssistTypes>();

        // A null Tile collection leaves the emergency group holding at most the panic tile.
        if (tiles.Tile != null)
        {
            emergencyList.AddRange(tiles.Tile.Select(x => new AssistTypes
            {
                Title = x.Title,
                Description = x.Description,
                AssistanceType = x.AssistanceType,
                AssistanceSubtype = x.AssistanceSubType,
                Command = GetCommandForAssistanceTile(x.Key, x.AssistanceType, x.AssistanceSubType),
                ImageSource = GetImageSourceForAssistanceTile(x.Key)
            }));
        }

        if (EligibleForPanicAssistance)
        {
            // Inserting at index 0 places the panic tile ahead of every service-supplied tile.
            emergencyList.Insert(0, new AssistTypes()
            {
                Command = PanicAssistCommand,
                ImageSource = "HAO_PA",
                Title = "Panic assistance"
            });
        }

        // The flag is read again on each layout build rather than cached.
        ShowHomeMaintenance = await _appConfigurationService.IsFeatureEnabled(Deeplinking.Feature.HomeMaintenance);

        if (ShowHomeMaintenance && _localAppSettings.IsClient)
        {
            otherList.Add(new AssistTypes
            {
                Command = OpenWizzohCommand,
                ImageSource = "HAO_WhizzohHome",
                Title = "Home maintenance providers"
            });

        }

        // Added unconditionally, so OTHER SERVICES holds either one or two tiles.
        otherList.Add(new AssistTypes
        {
            Command = PointsmanCommand,
            ImageSource = "HAO_RequestPointsman",
            Title = "Request a pointsman"
        });

        // The emergency group must stay first, because OnTabActive counts the tiles in the first
        // group to decide whether to refresh location.
        tempList.Add(new AssistTypeGroup("EMERGENCY SERVICES", emergencyList));
        tempList.Add(new AssistTypeGroup("OTHER SERVICES", otherList));

        AssistTypesList = new ObservableCollection<AssistTypeGroup>(tempList);
    }

    
    /// <summary>
    /// Checks permission first and asks only if it is missing. On denial it returns without
    /// touching CurrentPosition or CurrentLocation, so any earlier values stay in place. Any
    /// exception is logged and swallowed, so callers learn the outcome only by reading
    /// CurrentPosition.
    /// </summary>
    public async Task RefreshLocation()
    {
        try
        {
            var locationPermission = await _locationService.CheckPermissionsAsync(false);
            if (!locationPermission)
            {
                locationPermission = await _locationService.RequestPermissionsAsync(false);
            }

            if (!locationPermission)
            {
                return;
            }

            (CurrentPosition, CurrentLocation) = await _locationService.GetPositionAndAddress();
            
            // Logged only after a position and address were actually fetched.
            _analyticsService.TrackEvent("Help@OUT", new Dictionary<string, object>()
            {
                {"Location", "Refresh"}
            });
        }
        catch (Exception e)
        {
            Log.Error(e, "Exception when refreshing location");
        }
    }

    /// <summary>
    /// The pointsman view receives the position and address that ShouldNavigateToFeature has just
    /// refreshed.
    /// </summary>
    private async Task NavigateToPointsMen()
    {
        if (await ShouldNavigateToFeature())
        {
            _analyticsService.TrackEvent("Help@OUT Navigate to pointsman", null);

            await _navigationService.NavigateAsync(nameof(PointsmanView), new NavigationParameters
            {
                {"CurrentPosition", CurrentPosition},
                {"CurrentLocation", CurrentLocation}
            });
        }
    }
    
    /// <summary>
    /// Unlike pointsman and home assistance, this path does not go through the location check. The
    /// loading indicator covers only the open-case lookup. A failed lookup is logged and treated as
    /// having no open case, so the user still reaches the new-request screen.
    /// </summary>
    private async Task NavigateToRoadAssistance(RescueType rescueType, string assistanceType, string assistanceSubType)
    {
        await ShowLoading("Loading...");

        UberForRescueCaseDetailsResult inProgressRescueCases = null;

        try
        {
            inProgressRescueCases = await _uberForRescueService.GetUberForRescueCaseDetails();
        }
        catch (Exception e)
        {
            Log.Error(e, "Failed while attempting to retrieve in progress rescue cases");
        }

        await HideLoading();

        // An existing rescue case takes priority: the user is sent to the first case's client web
        // page in an embedded view instead of starting a new request.
        if (inProgressRescueCases is not null && inProgressRescueCases.UberForRescueCaseDetails is not null &&
            inProgressRescueCases.UberForRescueCaseDetails.Any())
        {
            // Both branches log this same event name, and only the "name" value tells roadside
            // apart from accident tow.
            _analyticsService.TrackEvent("help_out_navigate_to_roadside_assistance", new Dictionary<string, object>()
            {
                {"name", rescueType == RescueType.Roadside ? "roadside_assistance" : "accident_tow_assistance"}
            });

            await _navigationService.NavigateAsync<EmbeddedWebView>(new NavigationParameters()
            {
                {"Title", rescueType == RescueType.Roadside ? "Roadside Assistance" : "Accident Tow"},
                {"StartUrl", inProgressRescueCases.UberForRescueCaseDetails.FirstOrDefault()?.ClientWebsiteUrl},
                {"AnalyticsEvent", "embedded_view_opened"},
                {"AnalyticsEventData", new Dictionary<string, object>()
                    {
                        {"name", rescueType == RescueType.Roadside ? "roadside_assistance" : "accident_tow_assistance"}
                    }
                },
                {"HideNavigationBar", true}
            });
        }
        else
        {
            _analyticsService.TrackEvent("help_out_navigate_to_roadside_assistance", new Dictionary<string, object>()
            {
                {"name", rescueType == RescueType.Roadside ? "roadside_assistance" : "accident_tow_assistance"}
            });

            // The new-request view is given a null position and an "Unknown" location, plus the
            // rescue type and the assistance type and subtype from the tile.
            await _navigationService.NavigateAsync<RoadAssistView>(new NavigationParameters()
            {
                {"CurrentPosition", null},
                {"CurrentLocation", "Unknown"},
                {"AssistanceType", assistanceType},
                {"AssistanceSubType", assistanceSubType},
                {"RescueType", rescueType}
            });
        }
    }

    /// <summary>
    /// Passes the tile's assistance type and subtype along with the location refreshed by
    /// ShouldNavigateToFeature.
    /// </summary>
    private async Task NavigateToHomeAssistance(string assistanceType, string assistanceSubType)
    {
        if (await ShouldNavigateToFeature())
        {
            _analyticsService.TrackEvent("Help@OUT Navigate to home assistance", null);
            
            await _navigationService.NavigateAsync(nameof(HomeAssistView), new NavigationParameters
            {
                {"CurrentPosition", CurrentPosition},
                {"CurrentLocation", CurrentLocation},
                {"AssistanceType", assistanceType},
                {"AssistanceSubType", assistanceSubType}
            });   
        }
    }

    private async Task NavigateToPanicAssist()
    {
        // A locally stored registration picks the registered landing view. Otherwise the user goes
        // to the intro view.
        if (await _panicAssistUserService.HasPanicAssistanceLocal())
        {
            _analyticsService.TrackEvent("Help@OUT Navigate to Panic landing view", null);

            await ShowLoading("Loading...");

            bool isMainMember;

            try
            {
                isMainMember = await _panicAssistUserService.IsPanicAssistanceMainMember();
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed while attempting to retrieve panic assistance main member status");

                // Loading is hidden before the error is shown so the indicator does not stay over
                // the error page, and the early return skips navigation because isMainMember has
                // no value.
                await HideLoading();

                await _navigationService.ShowErrorAsync(e, "Panic Assist", behaviour: PageBehaviour.Pop);

                return;
            }
            
            await HideLoading();
            
            await _navigationService.NavigateAsync<PanicAssistRegisteredLandingView>(
                new NavigationParameters {{"IsMainMember", isMainMember}});
        }
        else
        {
            // Here the loading indicator stays up during the navigation itself, and it is hidden
            // before any error is reported.
            await ShowLoading("Loading...");
            
            _analyticsService.TrackEvent("Help@OUT Navigate to Panic intro view", null);

            var navigationResult = await _navigationService.NavigateAsync<PanicAssistIntroView>();

            await HideLoading();

            // The intro navigation reports failure through its result rather than by throwing, so
            // the result is checked explicitly.
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(
                    navigationResult.Exception,
                    "Panic Assist",
                    behaviour: PageBehaviour.Pop);
            }
        }
    }

    /// <summary>
    /// Shows loading around RefreshLocation and returns true when CurrentPosition is not null.
    /// Otherwise it opens a non-modal location failure page asking for location services and
    /// returns false, so the caller skips its navigation.
    /// </summary>
    private async Task<bool> ShouldNavigateToFeature()
    {
        await ShowLoading("Loading...");

        await RefreshLocation();
        
        await HideLoading();

        if (CurrentPosition != null)
        {
            return true;
        }
        
        await _navigationService.NavigateAsync<LocationFailureView>(new NavigationParameters
        {
            {"IsModal", false},
            {"Message", "In order to use this feature, please enable your location services."},
            {"RequireAlwaysPermission", false}
        });

        return false;
    }

    /// <summary>
    /// Navigates to the Whizzoh redirection
    /// </summary>
    /// <param name="analyticsSource">The source of the analytics between landing and this view</param>
    private async Task NavigateToWizzoh(string analyticsSource = "")
    {
        // This one dictionary is shared by the modal view event, the back event and the continue
        // event, so the optional source tag appears on all of them.
        var analyticsDictionary = new Dictionary<string, object>()
        {
            {"feature", "home_maintenance"}
        };

        if (!string.IsNullOrEmpty(analyticsSource))
        {
            analyticsDictionary.Add("source", analyticsSource);
        }

        _analyticsService.TrackEvent("help_out_navigate_to_home_maintenance", analyticsDictionary);

        // The success view is reused as a consent screen. Its back and continue actions are
        // supplied as delegates that receive the navigation service to act with.
        await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters()
            {
                {"PageTitle", ""},
                {"Heading", "Find a Home Maintenance provider"},
                {"Message", "This service is provided through our service provider partner, Whizzoh. By tapping 'CONTINUE', you will be directed to their system and your information will be shared with this party in order to provide you with a quick and easy service."},
                {"HasSecondaryButton", true},
                {"SecondaryButtonText", "BACK"},
                {"OnSecondaryButtonCommand", new Func<INavigationService, Task>(async (service) =>
                    {    
                        _analyticsService.TrackEvent("home_maintenance_back_tapped", analyticsDictionary);

                        await service.GoBackAsync();
                    }
                )},
                {"ContinueButtonText", "CONTINUE"},
                {"OnContinue", new Func<INavigationService, Task>(async (service) =>
                    {
                        try
                        {
                            // The finally block hides this indicator whether the URL fetch and
                            // browser launch succeed or fail.
                            await ShowLoading(null);
                            
                            _analyticsService.TrackEvent("home_maintenance_continue_tapped", analyticsDictionary);

                            var whizzohUrl = await _whizzohIntegrationService.GetWhizzohURL();

                            // The URL is opened in the external browser, so the user leaves the
                            // app.
                            await Browser.OpenAsync(whizzohUrl.Url, BrowserLaunchMode.External);
                        }
                        catch(Exception e)
                        {
                            Log.Error(e, "Error retrieving Whizzoh URL");
                            
                            // The error page pops on dismissal, using the service passed in by the
                            // consent screen.
                            await service.ShowErrorAsync(e, "Home Maintenance", behaviour: PageBehaviour.Pop);
                        }
                        finally
                        {
                            await HideLoading();
                        }
                    }
                )},
                {"IsClient", true },
                {"AnalyticsEvent", "home_maintenance_modal_view"},
                {"AnalyticsDictionary", analyticsDictionary}
            }
        );
    }
    #region Events

    /// <summary>
    /// The "help_out" event is logged only on activation, while IsActiveChanged fires for both
    /// activation and deactivation. RefreshLocation catches its own exceptions, so the awaited
    /// refresh does not throw here.
    /// </summary>
    private async void OnTabActive()
    {
        if (IsActive)
        {
            _analyticsService.TrackEvent("help_out", null);
        }

        IsActiveChanged?.Invoke(this, EventArgs.Empty);

        // Refreshes location only when the first group holds more than one tile. AssistTypesList
        // is set only by CreateLayout, so the refresh is skipped if the tab becomes active before
        // InitializeAsync has built the list, or when the collection is empty.
        if (AssistTypesList?.FirstOrDefault()?.Count > 1)
        {
            await RefreshLocation();
        }
    }

    public void OnNavigatedFrom(INavigationParameters parameters)
    {
    }

    public async void OnNavigatedTo(INavigationParameters parameters)
    {
        // Prism's GetValue returns the default when a key is absent, so without the flag this
        // reads as false and nothing happens. With the flag set, the landing is bypassed and the
        // consent screen opens, with AnalyticsSource becoming the "source" analytics entry.
        if(parameters.GetValue<bool>("NavigateStraightToWhizzoh"))
        {
            await NavigateToWizzoh(parameters.GetValue<string>("AnalyticsSource"));
        }
    }

    #endregion
}

/// <summary>
/// Data for one tile. Tiles built from the service fill every property, while the panic, home
/// maintenance and pointsman tiles set only Title, ImageSource and Command.
/// </summary>
public class AssistTypes
{
    public string Title { get; set; }
    public string Description { get; set; }
    public string ImageSource { get; set; }
    public ICommand Command { get; set; }
    public string AssistanceType { get; set; }
    public string AssistanceSubtype { get; set; }
}
