/*
 * Runs the vehicle assessment dashboard. InitializeAsync reads the claim number, risk key and
 * analytics dictionary from navigation, asks for location-when-in-use permission if needed, then
 * loads the assessment and splits its sections into exterior, interior and other lists. Tapping a
 * section subscribes to its status changes and opens an upload or retry page. Coming back to the
 * dashboard saves the assessment if it is flagged, reports errored sections to analytics and
 * recomputes IsAllRequiredDone. The one analytics dictionary is passed to every child page, and
 * per-event keys are added to it and removed again after each event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Vehicle.Assessment;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Permissions = Xamarin.Essentials.Permissions;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    public class DigitalAssessmentDashboardViewModel : BaseViewModel, IInitializeAsync, INavigatedAware
    {
        private readonly DigitalVehicleAssessmentService _digitalVehicleAssessmentService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDigitalVehicleAssessment _digitalVehicleAssessment;
        private readonly IPermissionService _permissionService;
        private string _claimNumber;
        private string _riskKey;
        /// <summary>
        /// Shared analytics parameters. The same dictionary is handed to child pages in navigation
        /// parameters, so temporary keys are removed right after the event that needs them.
        /// </summary>
        private Dictionary<string, object> _analyticsParams;
        private ObservableCollection<Section> _externalItems = new ObservableCollection<Section>();
        private ObservableCollection<Section> _interiorItems = new ObservableCollection<Section>();
        private ObservableCollection<Section> _optionalItems = new ObservableCollection<Section>();

        private bool _isAllRequiredDone;

        public ICommand ItemTappedCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CallCaltazo { get; }

        public ObservableCollection<Section> ExternalItems
        {
            get => _externalItems;
            set => SetProperty(ref _externalItems, value);
        }
        public ObservableCollection<Section> InteriorItems
        {
            get => _interiorItems;
            set => SetProperty(ref _interiorItems, value);
        }
        public ObservableCollection<Section> OptionalItems
        {
            get => _optionalItems;
            set => SetProperty(ref _optionalItems, value);
        }

        /// <summary>
        /// True only when every exterior and interior section has the status UploadSuccessful.
        /// Sections in OptionalItems never affect it.
        /// </summary>
        public bool IsAllRequiredDone
        {
            get => _isAllRequiredDone;
            set => SetProperty(ref _isAllRequiredDone, value);
        }

        public DigitalAssessmentDashboardViewModel(DigitalVehicleAssessmentService digitalVehicleAssessmentService,
            IPopupNavigation popupNavigation,
            INavigationService navigationService, IAnalyticsService analyticsService, IDigitalVehicleAssessment digitalVehicleAssessment, IPermissionService permissionService) : base(popupNavigation)
        {
            _digitalVehicleAssessmentService = digitalVehicleAssessmentService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _digitalVehicleAssessment = digitalVehicleAssessment;
            _permissionService = permissionService;
            ItemTappedCommand = new AsyncCommand<Section>(ItemTapped);
            ContinueCommand = new AsyncCommand(Continue);
            CancelCommand = new AsyncCommand(Cancel);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(false, false));
        }

        private async Task Continue()
        {
            try
            {
                // The finally block hides the loading overlay even if CompleteAssessment or
                // navigation throws, and the exception still reaches the command. The submit event
                // is tracked only after completion succeeds.
                await ShowLoading(null);
                await _digitalVehicleAssessmentService.CompleteAssessment(_claimNumber, _riskKey);
                _analyticsService.TrackEvent("vehicle_assessment_dashboard_submit", _analyticsParams);
                await _navigationService.NavigateAsync<DigitalAssessmentSuccessView>(new NavigationParameters
                {
                    {"ClaimNumber",_claimNumber},
                    {"analytics",_analyticsParams}
                });
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task Cancel()
        {
            _analyticsService.TrackEvent("veh_assessment_back_to_dashboard",_analyticsParams);
            // Goes back to the navigation root rather than one page back.
            await _navigationService.GoBackToRootAsync();
        }

        private async Task ItemTapped(Section arg)
        {
            // Sections that are uploaded or still uploading are ignored, so tapping them neither
            // navigates nor subscribes.
            if (arg.Status == SectionStatus.UploadSuccessful || arg.Status == SectionStatus.UploadInProgress)
            {
                return;
            }

            // Flags the assessment so that OnNavigatedTo saves it when the user returns from the
            // upload or retry page.
            SelectedAssessment.ShouldSave = true;
            // Lets status changes made on the child page update IsAllRequiredDone while the
            // dashboard is not the current page.
            arg.PropertyChanged += SectionPropertyChanged;
            if (arg.Status == SectionStatus.UploadErrored)
            {
                await _navigationService.NavigateAsync<DigitalAssessmentRetryView>(new NavigationParameters
                {
                    {"Section", arg},
                    {"analytics",_analyticsParams}
                });
            }
            else
            {
                // The section's analytics name is present only for this one event. The page opened
                // next receives the dictionary without it.
                _analyticsParams["option_selected"] = arg.AnalyticsName;
                _analyticsService.TrackEvent("vehicle_assessment_dashboard",_analyticsParams);
                _analyticsParams.Remove("option_selected");
                await _navigationService.NavigateAsync<DigitalAssessmentUploadView>(new NavigationParameters
                {
                    { "Section", arg },
                    {"analytics",_analyticsParams}
                });
            }
        }

        /// <summary>
        /// Any property other than Status is ignored.
        /// </summary>
        public void SectionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Section.Status))
            {
                IsAllRequiredDone = CheckAllRequiredDone();
            }
        }

        private Assessment _selectedAssessment;

        public Assessment SelectedAssessment
        {
            get => _selectedAssessment;
            set => SetProperty(ref _selectedAssessment, value);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Assumes InitializeAsync has already loaded SelectedAssessment and set _analyticsParams.
        /// </summary>
        public async void OnNavigatedTo(INavigationParameters parameters)
        {
            // If the save fails, the error is only logged and ShouldSave stays true, so the next
            // return to the dashboard tries again. On success the returned assessment replaces the
            // current one.
            if (SelectedAssessment.ShouldSave)
            {
                try
                {
                    SelectedAssessment = await _digitalVehicleAssessmentService.SaveAssessment(SelectedAssessment);
                    SelectedAssessment.ShouldSave = false;
                }
                catch (Exception e)
                {
                    Log.Error(e, "Failed to save Assessment: {@Error}", e);
                }
            }

            // Builds a comma list of the titles of errored sections, skipping untitled ones. For
            // example, errored "Front" and "Rear" give "Front,Rear". If none are errored, the
            // string is empty and the key is not added.
            var unsuccessfulSections = string.Join(",", _selectedAssessment.Sections
                .Where(s => s.Status == SectionStatus.UploadErrored && s.Title != null)
                .Select(x => x.Title)
            );
            if (!string.IsNullOrWhiteSpace(unsuccessfulSections))
            {
                _analyticsParams["unsuccessful_upload"] = unsuccessfulSections;
            }

            _analyticsService.TrackEvent("dashboard_view",_analyticsParams);
            // Removed after the event so later events and child pages don't carry a stale list.
            _analyticsParams.Remove("unsuccessful_upload");
            IsAllRequiredDone = CheckAllRequiredDone();
        }

        /// <summary>
        /// Joins the exterior and interior sections and returns true only if none of them is in a
        /// status other than UploadSuccessful. If both lists are empty, it returns true.
        /// </summary>
        private bool CheckAllRequiredDone()
        {
            var combinedSections = new List<Section>();
            combinedSections.AddRange(ExternalItems);
            combinedSections.AddRange(InteriorItems);

            return !combinedSections
                .Exists(x =>
                    x.Status != SectionStatus.UploadSuccessful);
        }

        private async Task GetData(string claimNumber, string riskKey)
        {
            // A null result aborts initialization with DigitalVehicleAssessmentException.
            SelectedAssessment = await _digitalVehicleAssessmentService.GetVehicleAssessment(claimNumber, riskKey);
            if (SelectedAssessment == null)
            {
                throw new DigitalVehicleAssessmentException("Assessment not found for claim");
            }

            // The freshly loaded assessment matches what is stored, so there is nothing to save
            // yet.
            SelectedAssessment.ShouldSave = false;

            // Splits the sections by Group. A section whose group is not Exterior, Interior or
            // Other appears in none of the three lists.
            ExternalItems =
                new ObservableCollection<Section>(SelectedAssessment.Sections.FindAll(x =>
                    x.Group == Group.Exterior));
            InteriorItems =
                new ObservableCollection<Section>(SelectedAssessment.Sections.FindAll(x =>
                    x.Group == Group.Interior));
            OptionalItems =
                new ObservableCollection<Section>(SelectedAssessment.Sections.FindAll(x =>
                    x.Group == Group.Other));
            // The first opening of a New assessment sends a start stamp. The request carries the
            // risk key and the first item returned by SplitPolicyNumberAndRiskKey for the risk
            // key. On success, the status becomes Started and ShouldSave makes the next
            // OnNavigatedTo persist that.
            if (SelectedAssessment.Status == Assessment.AssessmentStatus.New)
            {
                try
                {
                    await _digitalVehicleAssessment.StartAssessment(_claimNumber,
                        new StartAssessmentRequest(_riskKey,
                            PolicyNumberHelper.SplitPolicyNumberAndRiskKey(riskKey).Item1));
                    SelectedAssessment.Status = Assessment.AssessmentStatus.Started;
                    SelectedAssessment.ShouldSave = true;
                }
                catch (Exception e)
                {
                    // A failed start stamp is only logged, so the dashboard still loads with the
                    // status left at New.
                    Log.Error(e, "Failed to stamp start of Assessment: {@Error}", e);
                }
                // Returning here skips the Completed check, which cannot apply to a New assessment
                // anyway.
                return;
            }

            if (SelectedAssessment.Status == Assessment.AssessmentStatus.Completed)
            {
                // A completed assessment cannot be reopened. The exception propagates out of
                // InitializeAsync.
                throw new AssessmentException("Assessment Completed", true);
            }
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _claimNumber = parameters.GetValue<string>("ClaimNumber");
            _riskKey = parameters.GetValue<string>("RiskKey");
            // With no analytics dictionary passed in, an empty one is used, so later indexer
            // writes and Remove calls have a target.
            _analyticsParams = parameters.GetValue<Dictionary<string, object>>("analytics") ??
                               new Dictionary<string, object>();
            var locationPermission = await _permissionService.CheckPermissionStatus<Permissions.LocationWhenInUse>();
            // Prompts only when the status is neither Granted nor Restricted. The outcome of the
            // request is not checked, so loading continues whether or not it is granted.
            if (locationPermission != PermissionStatus.Granted && locationPermission != PermissionStatus.Restricted)
            {
                await _permissionService.RequestPermission<Permissions.LocationWhenInUse>();
            }

            // Loads the assessment only after the permission step has finished.
            await GetData(_claimNumber, _riskKey);
        }
    }
}
