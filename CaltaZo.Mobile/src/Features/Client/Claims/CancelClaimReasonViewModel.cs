/*
 * Lets the user pick a reason and withdraw a vehicle accident claim. Prism calls Initialize first:
 * it stores the claim request passed in by navigation and loads the reason list that
 * VehicleIncidentService already holds. Cancel then checks that a reason is selected, sends a
 * confirm analytics event, stamps the reason code onto the stored request and resubmits it through
 * the same service. On success it sends a completion event and opens a success page. A refused
 * result or a thrown exception shows an error page instead.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Model;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    public class CancelClaimReasonViewModel : BaseViewModel, IInitialize
    {
        private List<CancelReason> _cancelReasons;
        private CancelReason _selectedReason;
        private readonly VehicleIncidentService _vehicleIncidentService;
        /// <summary>
        /// The claim request received in Initialize; Cancel changes it in place and submits it
        /// again.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public List<CancelReason> CancelReasons
        {
            get => _cancelReasons;
            set => SetProperty(ref _cancelReasons, value);
        }

        /// <summary>
        /// The validation run at the start of Cancel checks this attribute, so Cancel does nothing
        /// until a reason is chosen.
        /// </summary>
        [Required(ErrorMessage = "Please select a reason")]
        public CancelReason SelectedReason
        {
            get => _selectedReason;
            set => SetProperty(ref _selectedReason, value);
        }
        public ICommand CancelCommand { get; }
        /// <summary>
        /// Stays null until Initialize sets it, because the command needs the risk key of the
        /// incident received through navigation.
        /// </summary>
        public ICommand CallOutCommand { get; private set; }

        public CancelClaimReasonViewModel(IPopupNavigation popupNavigation, VehicleIncidentService vehicleIncidentService, INavigationService navigationService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _vehicleIncidentService = vehicleIncidentService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            CancelCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The parameter key must match what the opening page sends; with no parameters the
            // field stays null, and Cancel would then fail when it reads Risks.
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");
            // Reuses reasons the service already looked up and does not fetch them again, so the
            // list is null if no lookup has run yet.
            CancelReasons = _vehicleIncidentService.LookupResults?.ReasonsList;
            // The risk key of the first risk, or null when there are no risks, is passed to
            // IsNamibianPolicy, and its result goes to the call helper.
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, (_vehicleIncident.Risks?.FirstOrDefault()?.RiskKey).IsNamibianPolicy()));
        }

        public async Task Cancel()
        {
            // Validation failure leaves the page as it is; no event is sent and no request is
            // made.
            if (ValidateProperties())
            {
                // Only the first risk feeds the analytics fields, so a claim with several risks
                // reports just that one.
                var risk = _vehicleIncident.Risks[0];
                var analyticsDictionary = new Dictionary<string, object>
                {
                    {"flowname", "vehicle_accident"},
                    {"feature", "claim"},
                    {
                        "policy_number",
                        PolicyNumberHelper.SplitPolicyNumberAndRiskKey(risk?.RiskKey).Item1
                    },
                    {"risk_code", risk?.RiskCode},
                    {"risk_key", risk?.RiskKey},
                    {"cause_code", "ACC"},
                    {"type", _vehicleIncident.ClaimType},
                    {"product", risk?.ProductCode},
                    {"claimstatus", _vehicleIncident.UpdateStatus},
                    {"vehicle_accident_claim_number", _vehicleIncident.ClaimNumber},
                    {"selectedwithdrawreason", SelectedReason.Code }
                };

                // Sent before the request, so it is tracked even when the submit later fails.
                _analyticsService.TrackEvent("vehicle_accident_claim_cancel_confirm", analyticsDictionary);

                // The chosen code travels on the same request object, so it is part of the
                // resubmitted claim.
                _vehicleIncident.WithdrawReason = SelectedReason.Code;

                try
                {
                    await ShowLoading();
                    // Clearing the status before submitting means the request is not sent with the
                    // status it had before; the confirm event above already captured that old
                    // value.
                    _vehicleIncident.UpdateStatus = null;
                    var result = await _vehicleIncidentService.SubmitVehicleIncidentClaim(_vehicleIncident);
                    // A positive return status counts as refused, and zero or a negative value
                    // counts as success; a refusal with no message shows a generic message
                    // instead.
                    if (result.ReturnStatus > 0)
                    {
                        await _navigationService.ShowErrorAsync(
                            "Claim",
                            "Vehicle Claim",
                            string.IsNullOrEmpty(result.ReturnMessage) ? "Something went wrong, please try again" : result.ReturnMessage,
                            PageBehaviour.Pop);
                        // Returning here still runs the finally block, so loading is hidden on
                        // this path too.
                        return;
                    }

                    // Read again after the submit, so the completion event carries the request's
                    // status at this point and not the one sent in the confirm event.
                    analyticsDictionary["claimstatus"] = _vehicleIncident.UpdateStatus;

                    _analyticsService.TrackEvent("vehicle_accident_cancel_complete", analyticsDictionary);

                    // The success page reads these keys; its continue action receives a navigation
                    // service and returns to the root page, leaving the whole cancel flow.
                    var successNavigationParameters = new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "PageTitle", "Claim withdrawn" },
                        { "Heading", "Claim withdrawn" },
                        { "Message", "The incident has been noted and your claim withdrawn. Your OUTbonus will not be affected." },
                        { "HasNavigationBar", false },
                        {
                            "OnContinue",
                            new Func<INavigationService, Task>(navigationService
                                => navigationService.GoBackToRootAsync())
                        }
                    };
                    await _navigationService.NavigateAsync<SuccessView>(successNavigationParameters);
                }
                catch (Exception e)
                {
                    // A refused request and a lost connection alike show the error; the finally
                    // block hides loading.
                    Log.Error(e, "Something went wrong trying to submit vehicle incident claim");
                    await _navigationService.ShowErrorAsync(e, "Claim");
                }
                finally
                {
                    // Runs on success, refusal and exception alike, so the loading indicator is
                    // always hidden.
                    await HideLoading();
                }
            }
        }
    }
}
