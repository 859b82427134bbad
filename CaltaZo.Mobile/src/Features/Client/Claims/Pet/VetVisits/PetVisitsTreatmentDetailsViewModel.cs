/*
 * Drives the treatment-details step of a pet claim: it gathers the diagnoses, claim amount,
 * admitted and operated answers and chosen surgeries, validates them, and passes them to
 * PetClaimsCaptureService before moving on to the contact-person page. Initialize reads
 * SelectedRisk and loads the surgery lookup for its RiskCategoryCause. Diagnoses are added on a
 * separate page and come back through OnNavigatedTo. Removing one goes through a confirmation page
 * that calls back into OnContinueDelete or OnCancelDelete. _allSelectedDiagnosis holds the full
 * list that gets submitted, while DisplayedSelectedDiagnoses is a copy shortened to _displayNumber
 * items until ShowMore is set.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.VetVisits;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsTreatmentDetailsViewModel : BaseViewModel, IInitialize, INavigatedAware
    {
        /// <summary>
        /// Built once in the constructor and passed as navigation parameters to the confirmation
        /// page, which invokes them with its own navigation service so the pop happens from that
        /// page.
        /// </summary>
        public readonly Func<INavigationService, Task> OnContinueDelete;
        public readonly Func<INavigationService, Task> OnCancelDelete;

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;
        private readonly IVetVisitsLookupService _vetVisitsLookupService;

        /// <summary>
        /// The item chosen for deletion, held between OnDeleteDiagnosis and the confirmation
        /// callback ContinueDelete.
        /// </summary>
        private VetVisitLookupItem _deleteDiagnosis;
        private string _claimAmount;
        private string _petName;
        private bool _wasOperated;
        private bool _wasAdmitted;
        private ObservableCollection<Surgery> _surgeries;
        private string _selectedSurgeriesError;
        private bool? _wasAdmittedError;
        private bool? _wasOperatedError;
        private string _otherDiagnosisDescription;
        private bool _showMore;
        private bool _shouldShowMore;
        private RiskItem _selectedRisk;

        /// <summary>
        /// The number of diagnoses shown before the list is collapsed behind ShowMore.
        /// </summary>
        private readonly int _displayNumber = 4;

        private ObservableCollection<VetVisitLookupItem> _displayedSelectedDiagnoses =
            new ObservableCollection<VetVisitLookupItem>();

        /// <summary>
        /// The complete selection, which is submitted and sent to the add-diagnosis page.
        /// OnNavigatedTo replaces the whole instance rather than mutating it.
        /// </summary>
        private ObservableCollection<VetVisitLookupItem> _allSelectedDiagnosis =
            new ObservableCollection<VetVisitLookupItem>();

        public ICommand AddNewDiagnosisCommand { get; }
        public ICommand DeleteDiagnosisCommand { get; }
        public ICommand SurgeryTappedCommand { get; }
        public ICommand ShowSurgeryDefinitionsCommand { get; }
        public ICommand ContinueCommand { get; set; }
        public ICommand CallCaltaZoCommand { get; }
        public ICommand ToggleAdmittedCommandYes { get; }
        public ICommand BackCommand { get; }
        public ICommand ToggleAdmittedCommandNo { get; }
        public ICommand ToggleSurgeryCommandYes { get; }
        public ICommand ToggleSurgeryCommandNo { get; }
        public ICommand ShowMoreCommand { get; set; }

        /// <summary>
        /// Validation runs on the displayed copy. It is empty only when the full list is empty,
        /// because DisplayDiagnosis always shows at least the first four items.
        /// </summary>
        [CannotBeEmpty(ErrorMessage = "Please select a diagnosis")]
        public ObservableCollection<VetVisitLookupItem> DisplayedSelectedDiagnoses
        {
            get => _displayedSelectedDiagnoses;
            set => SetProperty(ref _displayedSelectedDiagnoses, value);
        }

        public RiskItem SelectedRisk
        {
            get => _selectedRisk;
            set => SetProperty(ref _selectedRisk, value);
        }

        public ObservableCollection<Surgery> Surgeries
        {
            get => _surgeries;
            set => SetProperty(ref _surgeries, value);
        }

        /// <summary>
        /// The value needs one to five digits, one or more dot or comma separators, and exactly two
        /// trailing digits. For example, "250.00" matches, while "250" and "250.5" do not.
        /// </summary>
        [Required(ErrorMessage = "Please provide a claim amount"),
         RegularExpression("^[0-9]{1,5}(\\.|\\,)+([0-9]{2})$",
             ErrorMessage = "Please provide a valid amount")]
        public string ClaimAmount
        {
            get => _claimAmount;
            set
            {
                SetProperty(ref _claimAmount, value);
                // Editing the amount clears its error, so a stale message does not stay visible
                // while the user is typing.
                ClearPropertyError("ClaimAmount");
            }
        }

        public string SelectedSurgeriesError
        {
            get => _selectedSurgeriesError;
            set => SetProperty(ref _selectedSurgeriesError, value);
        }

        public bool ShowMore
        {
            get => _showMore;
            set => SetProperty(ref _showMore, value);
        }

        public bool ShouldShowMore
        {
            get => _shouldShowMore;
            set => SetProperty(ref _shouldShowMore, value);
        }

        public string PetName
        {
            get => _petName;
            set => SetProperty(ref _petName, value);
        }

        public bool WasAdmitted
        {
            get => _wasAdmitted;
            set => SetProperty(ref _wasAdmitted, value);
        }

        public bool WasOperated
        {
            get => _wasOperated;
            set => SetProperty(ref _wasOperated, value);
        }

        /// <summary>
        /// These nullable flags start as null, so Required fails until the user answers.
        /// OnAdmittedToggle and OnSurgeryToggle set them to false, which is non-null and satisfies
        /// the check whichever option was picked.
        /// </summary>
        [Required(ErrorMessage = "Please select an option")]
        public bool? WasAdmittedError
        {
            get => _wasAdmittedError;
            set => SetProperty(ref _wasAdmittedError, value);
        }

        [Required(ErrorMessage = "Please select an option")]
        public bool? WasOperatedError
        {
            get => _wasOperatedError;
            set => SetProperty(ref _wasOperatedError, value);
        }


        public PetVisitsTreatmentDetailsViewModel(IPopupNavigation popupNavigation,
            INavigationService navigationService, IAnalyticsService analyticsService,
            PetClaimsCaptureService petClaimsCaptureService, IVetVisitsLookupService vetVisitsLookupService) : base(
            popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            _vetVisitsLookupService = vetVisitsLookupService;

            AddNewDiagnosisCommand = new AsyncCommand(AddNewDiagnosis);
            DeleteDiagnosisCommand = new AsyncCommand<VetVisitLookupItem>(OnDeleteDiagnosis);

            SurgeryTappedCommand = new Command<Surgery>(OnSurgerySelected);
            ShowSurgeryDefinitionsCommand = new AsyncCommand(OnShowSurgeryDefinitions);
            ContinueCommand = new AsyncCommand(OnContinue);
            ToggleSurgeryCommandYes = new Command(() => OnSurgeryToggle(true));
            ToggleAdmittedCommandYes = new Command(() => OnAdmittedToggle(true));
            ToggleSurgeryCommandNo = new Command(() => OnSurgeryToggle(false));
            ToggleAdmittedCommandNo = new Command(() => OnAdmittedToggle(false));
            BackCommand = new AsyncCommand(OnBack);
            ShowMoreCommand = new Command(OnShowMore);

            OnContinueDelete = async (navService) => await ContinueDelete(navService);
            OnCancelDelete = async (navService) => await CancelDelete(navService);

            CallCaltaZoCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
        }


        private void OnShowMore()
        {
            // Once ShowMore is true, DisplayDiagnosis shows every item until OnNavigatedTo resets
            // it.
            ShowMore = true;

            DisplayDiagnosis();
        }

        private async Task OnBack()
        {
            await _navigationService.GoBackAsync();
        }

        private async Task CancelDelete(INavigationService navService)
        {
            await navService.GoBackAsync();
        }

        public async Task ContinueDelete(INavigationService navService)
        {
            // Removes the item from the full list first, so that the rebuild below reflects the
            // deletion.
            _allSelectedDiagnosis.Remove(_deleteDiagnosis);

            // Deleting any item whose Value is not blank also drops the free-text description that
            // would otherwise be submitted with the diagnoses.
            if (!string.IsNullOrWhiteSpace(_deleteDiagnosis.Value))
            {
                _otherDiagnosisDescription = null;
            }

            DisplayDiagnosis();

            // Pops the confirmation page after the list has already been updated underneath it.
            await navService.GoBackAsync();
        }

        private void DisplayDiagnosis()
        {
            // With six diagnoses and ShowMore false, the first four are shown and ShouldShowMore
            // is true. With four or fewer, or after ShowMore, all of them are shown and
            // ShouldShowMore is false.
            if (_allSelectedDiagnosis.Count > _displayNumber && !ShowMore)
            {
                // A new collection is assigned rather than editing the existing one, so bindings
                // get a single property change.
                DisplayedSelectedDiagnoses = new ObservableCollection<VetVisitLookupItem>(
                    _allSelectedDiagnosis.Take(_displayNumber));

                ShouldShowMore = true;
            }
            else
            {
                DisplayedSelectedDiagnoses = new ObservableCollection<VetVisitLookupItem>(_allSelectedDiagnosis);

                ShouldShowMore = false;
            }
        }

        private void OnAdmittedToggle(bool value)
        {
            WasAdmittedError = false;
            WasAdmitted = value;
        }

        private void OnSurgeryToggle(bool value)
        {
            WasOperatedError = false;
            WasOperated = value;
        }

        private async Task OnContinue()
        {
            if (Validate())
            {
                // This is null if the surgery lookup never loaded; in that case null is passed on
                // to SubmitDiagnoses.
                var selectedSurgeries = Surgeries?.Where(x => x.IsSelected).ToList();

                // The amount is parsed with the invariant culture, so "250.00" becomes 250.00m
                // whatever the device locale is.
                _petClaimsCaptureService.SubmitClaimAmount(Convert.ToDecimal(ClaimAmount,
                    CultureInfo.InvariantCulture));
                _petClaimsCaptureService.SubmitDiagnoses(_allSelectedDiagnosis.ToList(), WasAdmitted,
                    selectedSurgeries, _otherDiagnosisDescription);

                // The analytics event is sent after both submits, so AnalyticsParameters is read
                // after the service has received the claim data.
                _analyticsService.TrackEvent("pet_claim_treatment_detail",
                    _petClaimsCaptureService.AnalyticsParameters);
                await _navigationService.NavigateAsync<PetVisitsContactPerson>(parameters: new NavigationParameters
                {
                    {"SelectedRisk", SelectedRisk},
                    {"AnalyticsParameters", _petClaimsCaptureService.AnalyticsParameters}
                });
            }
        }

        private async Task OnShowSurgeryDefinitions()
        {
            // Nothing is shown until GetLookup has filled Surgeries.
            if (Surgeries == null)
            {
                return;
            }

            var nav = new NavigationParameters
            {
                 {"Surgeries", Surgeries.ToList()}
            };
            await _navigationService.NavigateAsync<PetVisitsSurgeryDefinitionsView>(parameters: nav);
        }

        private void OnSurgerySelected(Surgery arg)
        {
            // Looks up the surgery in the bound collection by ItemCode and sets the opposite of
            // the tapped item's state. First throws if no item has that code.
            _surgeries.First(x => x.ItemCode == arg.ItemCode).IsSelected = !arg.IsSelected;

            // Tapping any surgery clears the "select a surgery" message set by Validate.
            ClearPropertyError(nameof(SelectedSurgeriesError));
        }

        private async Task OnDeleteDiagnosis(VetVisitLookupItem arg)
        {
            // Kept so that ContinueDelete knows which item to remove once the user confirms.
            _deleteDiagnosis = arg;

            // SuccessView is reused as a yes/no prompt. The continue button runs OnContinueDelete,
            // and the secondary button runs OnCancelDelete, which only goes back.
            await _navigationService.NavigateAsync<SuccessView>(parameters: new NavigationParameters
            {
                {"Behaviour", PageBehaviour.Pop},
                {"ContinueButtonText", "YES - REMOVE"},
                {"SecondaryButtonText", "NO - KEEP"},
                {"Heading", "Submit Claim"},
                {"Message", $"Are you sure you want to remove {arg.Extra}"},
                {"PageTitle", "Submit Claim"},
                {"HasSecondaryButton", true},
                {"OnContinue", OnContinueDelete},
                {"OnSecondaryButtonCommand", OnCancelDelete}
            });
        }

        private async Task AddNewDiagnosis()
        {
            // ToList gives the add-diagnosis page a snapshot; the edited selection returns as
            // "SelectedItems" and is handled in OnNavigatedTo.
            await _navigationService.NavigateAsync<PetVisitsAddDiagnosisView>(parameters: new NavigationParameters
            {
                {"SelectedRisk", _selectedRisk},
                {"SelectedItems", _allSelectedDiagnosis.ToList()},
                {"OtherDiagnosisDescription", _otherDiagnosisDescription}
            });
        }

        /// <summary>
        /// This is async void, so callers do not wait for the lookup. The loading indicator covers
        /// the surgery fetch and the view analytics event.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            await ShowLoading();

            if (parameters != null && parameters.ContainsKey("SelectedRisk"))
            {
                SelectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");

                // PetName is taken from the risk's Title.
                PetName = SelectedRisk.Title;
            }

            // If no SelectedRisk was passed, the RiskCategoryCause access inside GetLookup throws
            // within its try block and is shown as an error.
            await GetLookup();

            _analyticsService.TrackEvent("pet_treatment_detail_view",
                _petClaimsCaptureService.AnalyticsParameters);

            await HideLoading();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Runs when the add-diagnosis page returns its list. The full selection is replaced,
            // the display collapses to four items again, and the diagnosis rule is checked at once
            // so its error updates.
            if (parameters != null && parameters.ContainsKey("SelectedItems"))
            {
                var fromDiagnosis = parameters.GetValue<List<VetVisitLookupItem>>("SelectedItems");

                _allSelectedDiagnosis = new ObservableCollection<VetVisitLookupItem>(fromDiagnosis);
                ShowMore = false;
                DisplayDiagnosis();

                ValidateProperty(nameof(DisplayedSelectedDiagnoses));
            }

            // Read on every arrival that carries the key, so a returned null clears the stored
            // description.
            if (parameters != null && parameters.ContainsKey("OtherDiagnosisDescription"))
            {
                _otherDiagnosisDescription = parameters.GetValue<string>("OtherDiagnosisDescription");
            }
        }

        public async Task GetLookup()
        {
            try
            {
                // Surgeries depend on the risk category. Any failure, including a null
                // SelectedRisk, is reported through ShowErrorAsync under the "Submit claim" title
                // and leaves Surgeries unchanged.
                var petSurgeries = await _vetVisitsLookupService.GetPetSurgeriesLookup(SelectedRisk.RiskCategoryCause);

                Surgeries = new ObservableCollection<Surgery>(petSurgeries);
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "Submit claim");
            }
        }

        private bool Validate()
        {
            // A surgery choice is only required when the user answered yes to the operation
            // question; a no answer skips this check.
            if (WasOperated)
            {
                if (Surgeries?.Any(x => x.IsSelected) != true)
                {
                    SetPropertyError(nameof(SelectedSurgeriesError), "Please select a surgery");
                }
            }

            // The surgery message is recorded before the attribute-based checks run, and the
            // boolean result comes from ValidateProperties.
            return ValidateProperties();
        }
    }
}
