/*
 * Backs the first details step of a pet vet-visit claim, where the user enters an incident date
 * and a description. Each edit to either field is written straight to the shared
 * PetClaimsCaptureService, so the claim being built keeps the latest values even if the user
 * leaves this step. Initialize must run first: it stores the selected risk from navigation, logs a
 * view event and restores any date, description and claim type already held by the service.
 * Continue validates, logs the chosen date, then opens the address step and passes the same risk
 * forward.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsClaimBasicDetailsViewModel : BaseViewModel, IInitialize
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;

        private string _petName;
        private string _claimType;
        /// <summary>
        /// Defaults to today; Initialize replaces it only when the service already holds a real
        /// date.
        /// </summary>
        private DateTime _incidentDate = DateTime.Today;
        /// <summary>
        /// Set once, to 182 days before the day this view model is created, and not recalculated
        /// afterwards.
        /// </summary>
        private DateTime _minDate = DateTime.Today - TimeSpan.FromDays(182);
        private RiskItem _selectedRisk;
        private string _incidentDescription;


        #endregion

        #region Binded Properties

        public string PetName
        {
            get => _petName;
            set => SetProperty(ref _petName, value);
        }

        public string ClaimType
        {
            get => _claimType;
            set => SetProperty(ref _claimType, value);
        }


        [Required(ErrorMessage = "Please select a date.")]
        public DateTime IncidentDate
        {
            get => _incidentDate;
            set
            {
                SetProperty(ref _incidentDate, value);
                // Runs on every assignment, including the restore in Initialize, which writes the
                // stored value back unchanged.
                _petClaimsCaptureService.SubmitDate(value);
            }
        }

        public DateTime MinDate
        {
            get => _minDate;
            set => SetProperty(ref _minDate, value);
        }



        [Required(ErrorMessage = "Please provide a description.")]
        public string IncidentDescription
        {
            get => _incidentDescription;
            set
            {
                SetProperty(ref _incidentDescription, value);
                _petClaimsCaptureService.SubmitDescription(value);
            }
        }

        #endregion

        #region Commands

        public ICommand ContinueCommand { get; }

        public ICommand BackCommand { get; }

        public ICommand CallCaltazo { get; }


        #endregion

        #region Constructor

        public PetVisitsClaimBasicDetailsViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService, PetClaimsCaptureService petClaimsCaptureService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;

            ContinueCommand = new AsyncCommand(OnContinue);

            BackCommand = new AsyncCommand(GoBack);

            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true));
        }


        #endregion

        #region Methods
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                // Kept so OnContinue can hand the same risk to the address step under the same
                // key.
                _selectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
                PetName = _selectedRisk.Title;
            }

            _analyticsService.TrackEvent("pet_claim_detail_view", _petClaimsCaptureService.AnalyticsParameters);

            var date = _petClaimsCaptureService.GetDate();
            // A null or DateTime.MinValue date means none was saved, so the default of today
            // stays.
            if (date != null && date != DateTime.MinValue)
            {
                IncidentDate = date.Value;
            }

            // Assigned even when empty; the setter then writes the same value back to the service.
            IncidentDescription = _petClaimsCaptureService.GetDescription();
            ClaimType = _petClaimsCaptureService.GetClaimType();
        }

        private async Task OnContinue()
        {
            // When validation fails, nothing is submitted, tracked or navigated.
            if (!ValidateProperties())
            {
                return;
            }

            // Submitted again here so the service holds the final values even if a setter was
            // bypassed.
            _petClaimsCaptureService.SubmitDate(IncidentDate);
            _petClaimsCaptureService.SubmitDescription(IncidentDescription);

            // "options" is added to the shared analytics parameters for this one event only. It is
            // removed straight after, so later events that use the same dictionary do not carry
            // it.
            _petClaimsCaptureService.AnalyticsParameters["options"] = IncidentDate.ToString();
            _analyticsService.TrackEvent("pet_claim_detail", _petClaimsCaptureService.AnalyticsParameters);
            _petClaimsCaptureService.AnalyticsParameters.Remove("options");

            await _navigationService.NavigateAsync<PetVisitsAddressView>(
                new NavigationParameters()
                {
                    {"SelectedRisk", _selectedRisk },
                });
        }


        private async Task GoBack()
        {
            // Returns to the previous page without submitting anything more; edits already went to
            // the service through the setters.
            await _navigationService.GoBackAsync();
        }




        #endregion
    }
}
