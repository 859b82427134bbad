/*
 * Drives the summary step of a vehicle incident claim. Initialize takes the claim request passed
 * under "VIModel" and fills the excess and bonus fields from the first risk in the service's
 * lookup results. Continue then submits that request and opens the progress tracker, while Cancel
 * logs an event and hands the same request to the cancel-reason page. Initialize has to run first,
 * because Continue uses the stored request without a null check, and a null request there ends in
 * the error path.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using Refit;
using Serilog;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Framework;
using Prism.Navigation;
using Prism.Services.Dialogs;
using CaltaZo.Mobile.Services;
using CaltaZo.Mobile.Features.Client;
using Microsoft.Extensions.Configuration.AzureAppConfiguration;
using Microsoft.FeatureManagement;
using CaltaZo.Mobile.Features.Deeplinking;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentSubmitClaimViewModel : BaseViewModel, IInitialize
    {
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly DigitalVehicleAssessmentService _digitalVehicleAssessmentService;
        private readonly AppConfigurationService _appConfigurationService;
        public ICommand CallCaltazo { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ContinueCommand { get; set; }
        private string _excessPayable;
        private string _projectedOutBonus;
        private DateTime? _outBonusDate;
        private bool _haveOutBonus;
        /// <summary>
        /// Set once in Initialize, changed in place by Continue before submission, and passed on as
        /// the same object to the next page.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;

        public DateTime? OutBonusDate
        {
            get => _outBonusDate;
            set => SetProperty(ref _outBonusDate, value, "OutBonusDate");
        }

        public string ProjectedOutBonus
        {
            get => _projectedOutBonus;
            set => SetProperty(ref _projectedOutBonus, value, "ProjectedOutBonus");
        }

        public bool HaveOutBonus
        {
            get => _haveOutBonus;
            set => SetProperty(ref _haveOutBonus, value, "HaveOutBonus");
        }

        public string ExcessPayable
        {
            get => _excessPayable;
            set => SetProperty(ref _excessPayable, value, "ExcessPayable");
        }
        public VehicleIncidentSubmitClaimViewModel(IPopupNavigation popupNavigation,
            VehicleIncidentService vehicleIncidentService,
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            DigitalVehicleAssessmentService digitalVehicleAssessmentService,
            AppConfigurationService appConfigurationService) : base(popupNavigation)
        {

            _analyticsService = analyticsService;
            _digitalVehicleAssessmentService = digitalVehicleAssessmentService;
            _appConfigurationService = appConfigurationService;
            _vehicleIncidentService = vehicleIncidentService;
            _navigationService = navigationService;

            // The helper gets a literal false; what that flag does is decided inside the helper.
            CallCaltazo = new AsyncCommand(async () =>
            {
                await CallOUTHelper.CallCaltaZo(false);
            });
            CancelCommand = new AsyncCommand(Cancel);
            ContinueCommand = new AsyncCommand(Continue);
        }
        public void Initialize(INavigationParameters parameters)
        {
            // A null parameters object leaves the request null; Initialize still fills the display
            // fields and logs analytics with null values.
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");
            // Only the first risk is read, and a missing risk gives null here; LookupResults and
            // Risks themselves are not null-checked.
            ExcessPayable = _vehicleIncidentService.LookupResults.Risks.FirstOrDefault()?.Excess.ToString();
            OutBonusDate = _vehicleIncidentService.LookupResults.Risks.FirstOrDefault()?.BonusDate;
            ProjectedOutBonus = _vehicleIncidentService.LookupResults.Risks.FirstOrDefault()?.BonusAmount.ToString();
            // The flag rests on the formatted text alone: with no risk the text is null, so the
            // flag is false, while a risk whose bonus formats to non-blank text, such as a
            // value-type 0 becoming "0", sets it true.
            HaveOutBonus = !string.IsNullOrWhiteSpace(ProjectedOutBonus);

            SharedAnalyticsEventsHelper.LogVehicleIncidentEvent(_analyticsService, $"claim_summary", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode,
                     _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber, _vehicleIncident?.ClaimType, null, "");
        }



        async Task Continue()
        {
            // The loader is shown before the try, so the finally block hides it on every path,
            // including the early return on a rejected claim.
            await ShowLoading();
            try
            {
                // These edits change the request object itself, and it is also sent on to the
                // tracker; an empty Risks list throws at the next line and lands in the catch.
                _vehicleIncident.UpdateStatus = null;
                _vehicleIncident.Risks.FirstOrDefault().CategoryCode = "";
                var claim = await _vehicleIncidentService.SubmitVehicleIncidentClaim(_vehicleIncident);
                // A positive ReturnStatus means the server refused the claim; a blank
                // ReturnMessage is replaced by a generic message before the error page pops back.
                if (claim.ReturnStatus > 0)
                {
                    await _navigationService.ShowErrorAsync("Claim", "Vehicle Claim", string.IsNullOrEmpty(claim.ReturnMessage) ? "Something went wrong, please try again" : claim.ReturnMessage, PageBehaviour.Pop);
                    return;
                }

                // The tracker and the assessment lookup use the number from the submit response,
                // not the ClaimNumber on the request.
                var claimNumber = claim?.ClaimNumber;

                //Log the analytics event
                SharedAnalyticsEventsHelper.LogVehicleIncidentEvent(_analyticsService, $"submit_flow_claim", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode,
                    _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber, _vehicleIncident?.ClaimType, null, "PND");

                // This stays false unless the first risk's first metadata entry marks the vehicle
                // drivable, the feature flag is on, and an assessment comes back non-null. Because
                // of short-circuiting, the flag is only queried when the drivable check passes.
                var isDrivable = false;
                //Check if the car is checked as drivable and the assessment feature is enabled
                if (_vehicleIncident?.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.Drivable == true
                    && await _appConfigurationService.IsFeatureEnabled(Feature.DigitalVehicleAssessment))
                {
                    // An assessment failure is logged and swallowed, so navigation still happens
                    // with isDrivable false.
                    try
                    {
                        var assessment = await _digitalVehicleAssessmentService.GetVehicleAssessment(claimNumber, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey);
                        isDrivable = assessment != null;
                    }
                    catch (Exception e)
                    {
                        Log.Error(e, "Failed to fetch assessment, assuming there isn't one");
                    }

                }
                // "ProgressTrackerParameters" is a fixed "Step 2".
                await _navigationService.NavigateAsync<VehicleIncidentProgressTrackerView>(new NavigationParameters
                {
                    { "ProgressTrackerParameters", "Step 2" },
                    { "RefNumber", claimNumber },
                    { "VIModel", _vehicleIncident},
                    { "IsDrivable", isDrivable}
                });
            }

            catch (Exception e)
            {
                // A refused request and a lost connection alike show the error; finally hides the
                // loader.
                Serilog.Log.Error(e, "Something went wrong trying to submit vehicle incident claim");
                await _navigationService.ShowErrorAsync(e, "Claim", null, null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Cancel submits nothing and shows no loader; it logs the cancel event, then passes the
        /// unchanged request to the reason page.
        /// </summary>
        async Task Cancel()
        {
            SharedAnalyticsEventsHelper.LogVehicleIncidentEvent(_analyticsService, $"vehicle_accident_claim_cancel", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode,
                    _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber, _vehicleIncident?.ClaimType, null, "");
            await _navigationService.NavigateAsync<CancelClaimReasonView>(new NavigationParameters { { "VIModel", _vehicleIncident} });
        }


    }
}
