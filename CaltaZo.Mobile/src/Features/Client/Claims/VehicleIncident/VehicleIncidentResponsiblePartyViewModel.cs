/*
 * Drives a claim-capture step where the user answers yes or no to whether another party caused a
 * vehicle incident and, on yes, which party. Initialize receives the claim request under "VIModel"
 * and logs a view event. It then fills OtherPartyList from the first risk's first metadata entry,
 * skipping parties whose DetailsAvailableCode is "TBC". The Yes and No commands set BtnYesClicked
 * and HasMadeSelection, and Yes shows the picker only when more than one party was listed.
 * Continue validates, logs the answer, writes it into that same metadata entry and passes the
 * model on to the description step.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentResponsiblePartyViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Holds the yes/no answer; it is false both before any tap and after No, so
        /// HasMadeSelection is what tells those two states apart.
        /// </summary>
        private bool _btnYesClicked;
        /// <summary>
        /// Set by Initialize; true only when two or more non-"TBC" parties were added to
        /// OtherPartyList.
        /// </summary>
        private bool _hasSelectableOtherParties;
        private bool _showOtherPartiesPicker;

        /// <summary>
        /// Starts empty so the Required check fails until Yes or No sets it to "true".
        /// </summary>
        private string _hasMadeSelection = "";
        private VehicleAccidentClaimSubmitRequest _vehicleIncidentModel;
        private ObservableCollection<VehicleAccidentOtherPartyDetail> _otherPartyList = new ObservableCollection<VehicleAccidentOtherPartyDetail>();
        private VehicleAccidentOtherPartyDetail _selectedOtherParty;

        /// <summary>
        /// The picker choice is required only when Yes was chosen and the list holds more than one
        /// non-"TBC" party.
        /// </summary>
        [CustomValidation(typeof(VehicleIncidentResponsiblePartyViewModel), nameof(ValidateResponsibleParty))]
        public VehicleAccidentOtherPartyDetail SelectedOtherParty
        {
            get => _selectedOtherParty;
            set
            {
                SetProperty(ref _selectedOtherParty, value);
                // Drops any earlier "select a party" error as soon as a value is picked.
                ClearPropertyError(nameof(SelectedOtherParty));
            }
        }

        public ObservableCollection<VehicleAccidentOtherPartyDetail> OtherPartyList
        {
            get => _otherPartyList;
            set => SetProperty(ref _otherPartyList, value);
        }

        [Required(ErrorMessage = "Please select an option")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);

        }

        public bool ShowOtherPartiesPicker
        {
            get => _showOtherPartiesPicker;
            set => SetProperty(ref _showOtherPartiesPicker, value);
        }

        public ICommand BackCommand { get; set; }
        public ICommand ContinueCommand { get; set; }
        public ICommand YesCommand { get; set; }
        public ICommand NoCommand { get; set; }

        public VehicleIncidentResponsiblePartyViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            BtnYesClicked = false;
            BackCommand = new AsyncCommand(GoBack);
            ContinueCommand = new AsyncCommand(Continue);
            YesCommand = new Command(ButtonYesClicked);
            NoCommand = new Command(ButtonNoClicked);
            ShowOtherPartiesPicker = false;
        }

        public bool BtnYesClicked
        {
            get => _btnYesClicked;

            set
            {
                SetProperty(ref _btnYesClicked, value);
            }
        }

        private void ButtonNoClicked()
        {
            BtnYesClicked = false;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
            ShowOtherPartiesPicker = false;
        }

        private void ButtonYesClicked()
        {
            BtnYesClicked = true;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
            // With a single party, Initialize has already selected it, so the picker stays hidden.
            ShowOtherPartiesPicker = _hasSelectableOtherParties;
        }

        private async Task Continue()
        {
            // Returns without logging, updating the model or navigating while any validated
            // property fails.
            if (!ValidateProperties()) return;

            _analyticsService.LogVehicleIncidentEvent("responsible_party",
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.RiskKey,
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.RiskCode,
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.ProductCode,
                    _vehicleIncidentModel?.ClaimNumber,
                    _vehicleIncidentModel?.ClaimType,
                    new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("responsible_party", BtnYesClicked ? "Yes" : "No") },
                    "");

            // Records the answer on the first risk's first metadata entry, the same entry
            // Initialize read the parties from.
            _vehicleIncidentModel.Risks.FirstOrDefault().MetaData.FirstOrDefault().OtherPartyFault = BtnYesClicked;

            // On No, ResponsiblePartyDetails and AccidentCausedBy keep whatever values the model
            // already had.
            if (BtnYesClicked)
            {
                // When only "TBC" parties exist, this is the first of them as chosen in
                // Initialize, or null if none exist.
                _vehicleIncidentModel.Risks.FirstOrDefault().MetaData.FirstOrDefault().ResponsiblePartyDetails = new List<VehicleAccidentOtherPartyDetail> { SelectedOtherParty };
                _vehicleIncidentModel.AccidentCausedBy = "OtherParty";
            }

            NavigationParameters navParam = new NavigationParameters();
            navParam.Add("VIModel", _vehicleIncidentModel);

            await _navigationService.NavigateAsync<VehicleIncidentDescriptionView>(navParam, false, false);
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        public void Initialize(INavigationParameters parameters)
        {
            if (_vehicleIncidentModel == null)
            {
                _vehicleIncidentModel = new VehicleAccidentClaimSubmitRequest();
            }
            // The same "VIModel" key is used by Continue to hand the model to the next page.
            _vehicleIncidentModel = parameters.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");

            _analyticsService.LogVehicleIncidentEvent("responsible_party_view", 
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.RiskKey,
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.RiskCode,
                    _vehicleIncidentModel?.Risks?.FirstOrDefault()?.ProductCode,
                    _vehicleIncidentModel?.ClaimNumber,
                    _vehicleIncidentModel?.ClaimType,
                    null,
                    "");

            var otherPartyDetails = _vehicleIncidentModel.Risks.FirstOrDefault()?.MetaData.FirstOrDefault()?.OtherPartyDetails;


            // A null list, an empty list (All is true on empty) or an all-"TBC" list ends here
            // with no picker entries.
            if (otherPartyDetails == null || otherPartyDetails.All(x => x.DetailsAvailableCode == "TBC"))
            {
                SelectedOtherParty = otherPartyDetails?.FirstOrDefault();
                return;
            }

            int count = 1;
            // For parties [A "TBC", B, C], B gets Index 1 and C gets Index 2; Index is written
            // onto the model's own party objects.
            foreach (var party in otherPartyDetails.Where(x => x.DetailsAvailableCode != "TBC"))
            {
                party.Index = count++;
                OtherPartyList.Add(party);
            }

            // Because the early return above guarantees at least one non-"TBC" party, the count
            // here is never zero.
            if (OtherPartyList.Count == 1)
            {
                SelectedOtherParty = OtherPartyList.First();
                _hasSelectableOtherParties = false;
                return;
            }
            _hasSelectableOtherParties = true;
        }

        public static ValidationResult ValidateResponsibleParty(VehicleAccidentOtherPartyDetail otherPartyDetail, ValidationContext context)
        {
            // The method is static, so the list and the Yes flag are read from the instance being
            // validated.
            var OtherParties = context.GetPropertyFromObjectInstance<ObservableCollection<VehicleAccidentOtherPartyDetail>>("OtherPartyList");
            var BtnYesClicked = context.GetPropertyFromObjectInstance<bool>("BtnYesClicked");
            // With two listed parties, Yes tapped and nothing picked, this fails; with No, or a
            // single party, it succeeds.
            if (OtherParties != null && OtherParties.Count(x => x.DetailsAvailableCode != "TBC") > 1 && BtnYesClicked && otherPartyDetail == null)
            {
                return new ValidationResult("Please select a the responsible party");
            }
            return ValidationResult.Success;
        }
    }
}
