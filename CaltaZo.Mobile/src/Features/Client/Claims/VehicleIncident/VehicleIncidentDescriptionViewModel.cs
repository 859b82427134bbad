/*
 * Drives the incident-details step of a vehicle accident claim: it receives the shared claim
 * request under the "VIModel" navigation key, offers accident scenarios filtered by claim type and
 * cause, and captures a free-text description. The scenario and description setters write straight
 * into that request, so the request is the state carried between pages. Initialize must run before
 * either setter is used, because both dereference the request. Continue validates, logs analytics
 * and forwards the same request, while GoBack returns it to the previous page.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentDescriptionViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly IAnalyticsService _analyticsService;
        private string _incidentDescription;
        private List<VehicleAccidentClaimFlowCode> _scenarios;
        private VehicleAccidentClaimFlowCode _selectedScenario;
        /// <summary>
        /// Null until Initialize reads it from the navigation parameters; the scenario and
        /// description setters write into it.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;
        private ICommand _callCaltazo;


        public VehicleIncidentDescriptionViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, VehicleIncidentService vehicleIncidentService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vehicleIncidentService = vehicleIncidentService;
            _analyticsService = analyticsService;

            BackCommand = new AsyncCommand(GoBack);
            ContinueCommand = new AsyncCommand(Continue);
        }

        public ICommand CallCaltazo
        {
            get => _callCaltazo;
            set => SetProperty(ref _callCaltazo, value);
        }

        public ICommand BackCommand { get; set; }
        public ICommand ContinueCommand { get; set; }

        [Required(ErrorMessage = "Please selected a scenario.")]
        public VehicleAccidentClaimFlowCode SelectedScenario
        {
            get => _selectedScenario;
            set
            {
                SetProperty(ref _selectedScenario, value);
                // The earlier validation error is cleared on any assignment, including null.
                ClearPropertyError("SelectedScenario");
                // A null selection leaves the scenario code already stored in the request
                // unchanged.
                if (value == null) return;
                // Writes to the first metadata entry of the first risk; this throws if either list
                // is null or empty.
                _vehicleIncident.Risks.First().MetaData.First().ScenarioCode = _selectedScenario?.SummitCode;
            }
        }

        public List<VehicleAccidentClaimFlowCode> Scenarios
        {
            get => _scenarios;
            set => SetProperty(ref _scenarios, value);
        }

        [Required(ErrorMessage = "Please enter a description")]
        public string IncidentDescription
        {
            get => _incidentDescription;
            set
            {
                SetProperty(ref _incidentDescription, value);
                // Mirroring each change into the request means the text travels with it in both
                // navigation directions.
                _vehicleIncident.IncidentDescription = value;
            }
        }
        
        public void Initialize(INavigationParameters parameters)
        {
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");
            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_event_details_view", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode, _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber, _vehicleIncident?.ClaimType);
            // Built here rather than in the constructor because it needs the request's first risk
            // key.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, _vehicleIncident.Risks.First().RiskKey!.IsNamibianPolicy()));
            // For example, claim type "POT" gives the key "Pothole"; any other type uses
            // AccidentCausedBy, or "IncidentDriver" when that is null.
            var filterKey = GetGroupFilterKey(_vehicleIncident?.ClaimType, _vehicleIncident?.AccidentCausedBy);
            Scenarios = _vehicleIncidentService.LookupResults.AccidentScenario.Where(x => x.Group == filterKey).ToList();
            // Restores the earlier choice when the user returns to this page; it stays null if no
            // scenario in the filtered list matches the stored code.
            SelectedScenario = Scenarios.FirstOrDefault(x => x.SummitCode == _vehicleIncident.Risks.First().MetaData.First().ScenarioCode);
            IncidentDescription = _vehicleIncident?.IncidentDescription;

            // Pothole claims always take the first pothole scenario and override any restored
            // choice; First throws if the lookup has no "Pothole" entries.
            if (_vehicleIncident?.ClaimType == "POT")
            {
                SelectedScenario = Scenarios.First();
            }
        }
        
        private string GetGroupFilterKey(string? claimType, string? causeOfAccident)
        {
            // The "ACC" default only ensures the value is not "POT", so the cause decides the key.
            claimType = claimType ?? "ACC";
            causeOfAccident = causeOfAccident ?? "IncidentDriver";
            if (claimType == "POT")
            {
                return "Pothole";
            }
            else
            {
                return causeOfAccident;
            }
        }

        private async Task GoBack()
        {
            // The request goes back under the same key, so the previous page sees edits made here.
            var navigationParameters = new NavigationParameters
            {
                { "VIModel", _vehicleIncident }
            };
            await _navigationService.GoBackAsync(navigationParameters);
        }

        private async Task Continue()
        {
            // Runs the Required checks on SelectedScenario and IncidentDescription; on failure
            // nothing is logged and no navigation happens.
            if (ValidateProperties())
            {
            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_event_details", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey, _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode, _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber, _vehicleIncident?.ClaimType, new List<KeyValuePair<string, object>>()
            {
                new("accident_scenario", _selectedScenario?.Name)
            });
            // A null Risks list is replaced with one risk that holds one empty metadata entry.
            if (_vehicleIncident.Risks == null!) _vehicleIncident.Risks = new List<VehicleAccidentRisk>() { new() { MetaData = new List<VehicleAccidentMetaData>() { new() } } };
            var navigation = new NavigationParameters
            {
                { "VIModel", _vehicleIncident }
            };
            // The next step receives the same request object under "VIModel".
            await _navigationService.NavigateAsync<VehicleIncidentDamagesCausedView>(navigation);
            }
        }
    }
}
