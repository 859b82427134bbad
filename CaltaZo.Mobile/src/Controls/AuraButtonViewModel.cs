/*
 * View model behind a panic-assistance button that either starts a new request or resumes an
 * active session. ButtonText is not stored: it is recomputed on every read from the incident
 * service's active-session flag and the test/live mode. It is re-announced when a panic-assist
 * update event arrives or IsTestButton is set. Requesting logs analytics and opens the
 * emergency-type page. Resuming logs analytics, reads the last call-out details and opens the map
 * page for that call-out. A registration-status event sets HasPanicAssistance.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Enums;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events;
using CaltaZo.Mobile.Services.Settings;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Controls
{
    public class AuraButtonViewModel : BaseViewModel
    {
    #region Fields

    private readonly IAnalyticsService _analyticsService;
    private readonly INavigationService _navigationService;
    private readonly IPanicAssistUserService _panicAssistUserService;
    private readonly IPanicAssistIncidentService _panicAssistIncidentService;
    private readonly ILocalAppSettings _localAppSettings;

    /// <summary>
    /// Chooses between the test and live labels, and is passed on as the test flag in navigation
    /// parameters and analytics.
    /// </summary>
    private bool _isTestButton;
    private bool _hasPanicAssistance;
    private const string TestNoSessionButtonText = "TEST (TAP & HOLD)";
    private const string TestActiveSessionButtonText = "RESUME TEST";
    private const string ActiveSessionButtonText = "RESUME PANIC ASSISTANCE";
    private const string NoSessionButtonText = "PANIC ASSISTANCE (TAP & HOLD)";

    #endregion

    #region Commands

    public ICommand ResumeAssistanceCommand { get; }

    public ICommand RequestAssistanceCommand { get; }

    #endregion

    #region Constructor
    public AuraButtonViewModel(
        IPanicAssistIncidentService panicAssistIncidentService,
        IAnalyticsService analyticsService,
        INavigationService navigationService,
        IPanicAssistUserService panicAssistUserService,
        IPopupNavigation popupNavigation,
        IEventAggregator eventAggregator,
        ILocalAppSettings localAppSettings) : base(popupNavigation)
    {
        _analyticsService = analyticsService;
        _navigationService = navigationService;
        _panicAssistUserService = panicAssistUserService;
        _panicAssistIncidentService = panicAssistIncidentService;
        _localAppSettings = localAppSettings;

        // No can-execute predicate is given, so the command can always run; ResumeAssistance
        // returns early itself when no session is active.
        ResumeAssistanceCommand = new AsyncCommand(ResumeAssistance, null);
        // Requesting is offered only while the incident service reports no active session.
        RequestAssistanceCommand = new AsyncCommand(RequestAssistance, obj => !_panicAssistIncidentService.GetActiveSession());
        // Handled on the UI thread, so the ButtonText change notification is raised there.
        eventAggregator.GetEvent<PanicAssistUpdateEvent>().Subscribe(PanicAssistEventUpdate, ThreadOption.UIThread);
        // The event payload is the boolean registration status, copied straight into
        // HasPanicAssistance.
        eventAggregator.GetEvent<AuraRegistrationStatusChanged>().Subscribe(x => HasPanicAssistance = x);
    }

    #endregion

    #region Methods
    private async Task ResumeAssistance()
    {
        var activeSession = _panicAssistIncidentService.GetActiveSession();
        if (!activeSession)
        {
            return;
        }

        // The "type" entry here is the string "Test" or "Not", while the later resume event sends
        // the numeric incident type.
        _analyticsService.TrackEvent("panic_assist_attempt_resume", new Dictionary<string, object> { { "isMainMember", (await _panicAssistUserService.IsPanicAssistanceMainMember()).ToString() }, { "isEmployee", _localAppSettings.IsEmployee.ToString() }, { "type", IsTestButton ? "Test" : "Not" } });

        // HideLoading below runs whether or not last call-out details are found.
        await ShowLoading(null);
        var session = _panicAssistUserService.GetLastPanicAssistanceCallOutDetails();
        // With no stored call-out details, nothing is navigated to and the loading overlay is
        // simply hidden.
        if (session != null)
        {
            var isMainMember = await _panicAssistUserService.IsPanicAssistanceMainMember();

            AnalyticsTrackEvent("panic assist incident resumed", isMainMember, _localAppSettings.IsEmployee, IsTestButton ? (int)PanicAssistIncidentType.Test : (int)PanicAssistIncidentType.Regular, session.Id);

            // "Type" carries the boolean test flag, not an incident-type number.
            await _navigationService.NavigateAsync<PanicAssistMapView>(new NavigationParameters
            {
                { "CallOutId", session.Id },
                { "Type", IsTestButton }
            });
        }
        await HideLoading();
    }

    private async Task RequestAssistance()
    {
        _analyticsService.TrackEvent("panic_assist_attempt_create", new Dictionary<string, object> { { "isMainMember", (await _panicAssistUserService.IsPanicAssistanceMainMember()).ToString() }, { "isEmployee", _localAppSettings.IsEmployee.ToString() }, { "type", IsTestButton ? "Test" : "Not" } });

        // "IsTestPanic" hands the test flag to the emergency-type page.
        await _navigationService.NavigateAsync<EmergencyTypeView>(new NavigationParameters
        {
             { "IsTestPanic", IsTestButton }
        });
    }

    /// <summary>
    /// The payload is ignored, because ButtonText re-reads the session state itself.
    /// </summary>
    private void PanicAssistEventUpdate(PanicAssistUpdateEventPayload payload)
    {
        RaisePropertyChanged(nameof(ButtonText));
    }

    #endregion

    #region Bindable Properties
    /// <summary>
    /// Example: a test button with an active session reads "RESUME TEST"; a live button with no
    /// session reads "PANIC ASSISTANCE (TAP &amp; HOLD)".
    /// </summary>
    public string ButtonText
    {
        get
        {
            var activeSession = _panicAssistIncidentService.GetActiveSession();

            if (activeSession)
            {
                return _isTestButton ? TestActiveSessionButtonText : ActiveSessionButtonText;
            }

            return _isTestButton ? TestNoSessionButtonText : NoSessionButtonText;
        }
    }

    public bool IsTestButton
    {
        get
        {
            return _isTestButton;
        }
        set
        {
            // Only ButtonText's change is announced, since the label depends on this flag; it is
            // raised even when the value is unchanged.
            _isTestButton = value;
            RaisePropertyChanged(nameof(ButtonText));
        }
    }

    public bool HasPanicAssistance
    {
        get
        {
            return _hasPanicAssistance;
        }
        set
        {
            SetProperty(ref _hasPanicAssistance, value);
            // This raises the change again unconditionally, including when SetProperty found the
            // value equal and raised nothing.
            RaisePropertyChanged(nameof(HasPanicAssistance));
        }
    }

    #endregion

    #region Other

    /// <summary>
    /// Builds lower-case keyed parameters; the call-out id and error reason are added only when
    /// non-null, so a call with call-out id 42 and no error reason sends four entries.
    /// </summary>
    private void AnalyticsTrackEvent(string name, bool isMainMember, bool isEmployee, int incidentType, int? calloutid = null, string errorReason = null)
    {
        var parameters = new Dictionary<string, object>();
        parameters.Add("ismainmember", isMainMember);
        parameters.Add("isemployee", isEmployee);
        parameters.Add("type", incidentType);
        if (calloutid != null)
            parameters.Add("calloutid", calloutid);
        if (errorReason != null)
            parameters.Add("error reason", errorReason);

        _analyticsService.TrackEvent(name, parameters);
    }
    #endregion
}
}
