/*
 * Drives the vehicle-accident claim step that asks whether other people or animals were involved
 * and collects their details. Initialize receives the claim request under "VIModel", logs a view
 * event and shows the driver's name. The add pages are opened with analytics callbacks, and their
 * results come back through OnNavigatedTo, which adds, replaces or removes list entries and then
 * renumbers their labels. Continue validates the Yes/No answers and logs them. It then makes sure
 * the request has a first risk and metadata entry, writes the people and then the animal owners
 * into that entry's OtherPartyDetails, and forwards the request to the next page.
 */
using CaltaZo.Mobile.Converters;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// Holds one claim request for the whole step, from Initialize to Continue. PartyDetail is the
    /// page's working copy of the listed people and animal owners, and only Continue copies it into
    /// the request.
    /// </summary>
    public class VehicleIncidentOtherPartiesViewModel : BaseViewModel, IInitialize, INavigationAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private PartyDetail _vehicleAccidentOtherPartyDetail;
        private string _otherPersonError1;
        private string _otherPersonError2;
        /// <summary>
        /// Display name built from a first and last name joined by a space, then title-cased by
        /// PopulateDriversName.
        /// </summary>
        private string _regularDriver;
        /// <summary>
        /// Null means unanswered, which the Required attribute rejects. Elsewhere only true counts
        /// as Yes, so null and false both read as No in analytics and in request building.
        /// </summary>
        private bool? _selectedOtherAnimalsParties;

        public PartyDetail PartyDetail
        {
            get => _vehicleAccidentOtherPartyDetail;
            set => SetProperty(ref _vehicleAccidentOtherPartyDetail, value);
        }

        public string RegularDriver
        {
            get => _regularDriver;
            set => SetProperty(ref _regularDriver, value);
        }

        [Required(ErrorMessage = "Please select Yes or No")]
        public bool? SelectedOtherAnimalsParties
        {
            get => _selectedOtherAnimalsParties;
            set => SetProperty(ref _selectedOtherAnimalsParties, value);
        }

        /// <summary>
        /// Same three states as the animal answer: null is unanswered, and only true leads to the
        /// responsible-party page in Continue.
        /// </summary>
        private bool? _selectedOtherParties;

        [Required(ErrorMessage = "Please select Yes or No")]
        public bool? SelectedOtherParties
        {
            get => _selectedOtherParties;
            set => SetProperty(ref _selectedOtherParties, value);
        }

        /// <summary>
        /// Carries no message for display. It is set to "valid" when a person is added and to null
        /// when the last one is removed, so with Yes selected this RequiredIf check fails only
        /// while no person is listed.
        /// </summary>
        [RequiredIf(nameof(SelectedOtherParties), true, ErrorMessage = "Please add at least one person")]
        public string OtherPersonError1
        {
            get => _otherPersonError1;
            set => SetProperty(ref _otherPersonError1, value);
        }

        /// <summary>
        /// Works like OtherPersonError1, but for the animal-owner list and the animal answer.
        /// </summary>
        [RequiredIf(nameof(SelectedOtherAnimalsParties), true, ErrorMessage = "Please add at least one owner")]
        public string OtherPersonError2
        {
            get => _otherPersonError2;
            set => SetProperty(ref _otherPersonError2, value);
        }

        public ICommand ToggleIsOtherPeopleInvolvedInAccidentYesCommand { get; }
        public ICommand ToggleIsOtherAnimalInvolvedInAccidentYesCommand { get; }
        public ICommand ToggleIsOtherPeopleInvolvedInAccidentNoCommand { get; }
        public ICommand ToggleIsOtherAnimalInvolvedInAccidentNoCommand { get; }
        public ICommand AddPersonCommand { get; }
        public ICommand AddNewPersonCommand { get; }
        public ICommand AddPersonAnimalCommand { get; }
        public ICommand AddNewPersonAnimalCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand CallCaltazoCommand { get; set; }
        /// <summary>
        /// Set from the "VIModel" parameter in Initialize and may be null there. SetupRequest fills
        /// in missing parts before Continue writes to it, and the same object is passed on to the
        /// next page.
        /// </summary>
        private Services.Api.ClaimCapture.Models.VehicleIncident.VehicleAccidentClaimSubmitRequest VehicleAccidentClaimSubmitRequest { get; set; }
        /// <summary>
        /// Both callbacks go to the add pages under fixed keys. Each reads the request when
        /// invoked, so the logged claim fields reflect the request at that time, not at
        /// construction.
        /// </summary>
        private readonly System.Func<Task> _onAddAdditionalPersonOrAnimal;
        private readonly System.Func<Task> _onSaveAdditionalPersonOrAnimal;

        public VehicleIncidentOtherPartiesViewModel(IPopupNavigation popupNavigation, INavigationService navigationService,
             IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // The PartyDetail created below starts the page's working lists; the commands route to
            // the methods further down.
            BackCommand = new AsyncCommand(Back);
            ContinueCommand = new AsyncCommand(Continue);
            ToggleIsOtherPeopleInvolvedInAccidentYesCommand = new Command(
                ToggleIsOtherPeopleInvolvedInAccidentYes);
            ToggleIsOtherAnimalInvolvedInAccidentYesCommand = new Command(
                 ToggleIsAnimalPeopleInvolvedInAccidentYes);
            ToggleIsOtherPeopleInvolvedInAccidentNoCommand = new Command(
                 ToggleIsOtherPeopleInvolvedInAccidentNo);
            ToggleIsOtherAnimalInvolvedInAccidentNoCommand = new Command(
                 ToggleIsAnimalPeopleInvolvedInAccidentNo);
            AddPersonCommand = new AsyncCommand<OtherPeopleInvolvedInAccidentDetail>(
                 AddPerson);
            AddNewPersonCommand = new AsyncCommand(AddNewPerson);
            CallCaltazoCommand = new AsyncCommand(() => Call());
            AddPersonAnimalCommand = new AsyncCommand<PartyAnimalDetail>(
                 AddPersonAnimal);
            AddNewPersonAnimalCommand = new AsyncCommand(AddNewPersonAnimal);
            
            PartyDetail = new PartyDetail();

            _onAddAdditionalPersonOrAnimal = async () => await LogAddPersonOrAnimalPageAnalytics("vehicle_accident_parties_details_view");
            _onSaveAdditionalPersonOrAnimal = async () => await LogAddPersonOrAnimalPageAnalytics("vehicle_accident_other_parties_details");
        }

        private Task LogAddPersonOrAnimalPageAnalytics(string eventName)
        {
            // Every claim field is read through null-conditionals, so a missing request or an
            // empty risk list logs nulls instead of throwing.
            _analyticsService.LogVehicleIncidentEvent(eventName,
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskKey,
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskCode,
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.ProductCode,
                claimNumber: VehicleAccidentClaimSubmitRequest?.ClaimNumber,
                claimType: VehicleAccidentClaimSubmitRequest?.ClaimType);
            // The logging call is synchronous; the completed task only fits the Func<Task> shape
            // the callbacks use.
            return Task.CompletedTask;
        }

        public async Task Call()
        {
            // Unlike the analytics code, this reads the first risk directly, so it expects a
            // request with at least one risk. The boolean passed on is derived from that risk's
            // key.
            await CallOUTHelper.CallCaltaZo(true, VehicleAccidentClaimSubmitRequest.Risks.First().RiskKey.IsNamibianPolicy());
        }

        public async Task AddPersonAnimal(
               PartyAnimalDetail otherPeopleAnimalInvolvedInAccidentDetail)
        {
            // Passing the existing entry under "AnimalDetails" opens the add page for editing.
            // AddNewPersonAnimal sends the same callbacks without an entry.
            var parameters = new NavigationParameters();
            parameters.Add("AnimalDetails", otherPeopleAnimalInvolvedInAccidentDetail);
            parameters.Add("pageLoadedAnalytics", _onAddAdditionalPersonOrAnimal);
            parameters.Add("savePressedAnalytics", _onSaveAdditionalPersonOrAnimal);

            await _navigationService.NavigateAsync<VehicleIncidentOtherPartiesAddAnimalOwnerView>(parameters,
                 useModalNavigation: false,
                 animated: false);
        }

        public async Task AddNewPersonAnimal()
        {
            var parameters = new NavigationParameters();
            parameters.Add("pageLoadedAnalytics", _onAddAdditionalPersonOrAnimal);
            parameters.Add("savePressedAnalytics", _onSaveAdditionalPersonOrAnimal);
            
            await _navigationService.NavigateAsync<VehicleIncidentOtherPartiesAddAnimalOwnerView>(parameters,
                 useModalNavigation: false,
                 animated: false);
        }

        public async Task AddNewPerson()
        {
            // No "PersonDetails" entry is sent, so the page starts blank; its result is appended
            // by UpdateOtherPersonList when its Id is not yet listed.
            var parameters = new NavigationParameters();
            parameters.Add("pageLoadedAnalytics", _onAddAdditionalPersonOrAnimal);
            parameters.Add("savePressedAnalytics", _onSaveAdditionalPersonOrAnimal);
            
            await _navigationService.NavigateAsync<VehicleIncidentOtherPartiesAddPersonView>(parameters,
                 useModalNavigation: false,
                 animated: false);
        }

        public async Task AddPerson(
               OtherPeopleInvolvedInAccidentDetail otherPeopleInvolvedInAccidentDetail)
        {
            var parameters = new NavigationParameters();
            // With "PersonDetails" set, the page edits that entry. When the result returns,
            // UpdateOtherPersonList matches it by Id and replaces it in place.
            parameters.Add("PersonDetails", otherPeopleInvolvedInAccidentDetail);
            parameters.Add("pageLoadedAnalytics", _onAddAdditionalPersonOrAnimal);
            parameters.Add("savePressedAnalytics", _onSaveAdditionalPersonOrAnimal);

            await _navigationService.NavigateAsync<VehicleIncidentOtherPartiesAddPersonView>(parameters,
                 useModalNavigation: false,
                 animated: false);
        }

        public async Task Back()
        {
            await _navigationService.GoBackAsync();
        }

        public async Task Continue()
        {
            // Stops before any logging or request changes when validation fails, so a failed
            // attempt leaves the request as it was.
            if (!ValidateProperties())
                return;

            // Analytics runs before SetupRequest, so for a request that arrived null the logged
            // claim fields are null.
            FireAnalyticsService();
            // Order matters here. SetupRequest guarantees the first risk and metadata entry that
            // the next two calls reach with First(). SetupOtherParties replaces the list that
            // SetupAnimalOwners then appends to, so swapping those two would drop the animal
            // owners.
            SetupRequest();
            SetupOtherParties();
            SetupAnimalOwners();

            var navParams = new NavigationParameters
            {
                { "VIModel", VehicleAccidentClaimSubmitRequest }
            };

            // Only a Yes on other people leads to the responsible-party page. A No or null answer
            // goes to the description page, whatever the animal answer is.
            if (SelectedOtherParties == true)
            {
                await _navigationService.NavigateAsync<VehicleIncidentResponsiblePartyView>(navParams,
                      useModalNavigation: false,
                      animated: false);
            }
            else
            {
                await _navigationService.NavigateAsync<VehicleIncidentDescriptionView>(navParams,
                     useModalNavigation: false,
                     animated: false);
            }
        }

        private void SetupAnimalOwners()
        {
            // Nothing is added for a No answer or when no owner list exists, and the list left by
            // SetupOtherParties then stays as it was.
            if (SelectedOtherAnimalsParties == true
                                && PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails != null)
            {
                // This covers a metadata entry that still has no list at this point.
                if (VehicleAccidentClaimSubmitRequest.Risks.First().MetaData.First().OtherPartyDetails == null)
                {
                    VehicleAccidentClaimSubmitRequest.Risks.First().MetaData.First().OtherPartyDetails = new List<VehicleAccidentOtherPartyDetail>();
                }

                foreach (PartyAnimalDetail party in PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails)
                {
                    // The resulting code is "Y" when the owner's details are known and "TBC"
                    // otherwise. Owners get an empty registration and, unlike people, no Index,
                    // insurer or policy fields.
                    string hasDetails = party.DoYouHavePersonalDetailsOfOtherOwnerYes ? "Y" : "N";
                    VehicleAccidentOtherPartyDetail detail = new VehicleAccidentOtherPartyDetail()
                    {
                        DetailsAvailableCode = party.DoYouHavePersonalDetailsOfOtherOwnerYes ? hasDetails : "TBC",
                        VehicleRegistrationNumber = "",
                        ContactNumber = party.PersonAnimalContactNumber,
                        DateOfBirth = party.DateOfBirth,
                        Email = party.PersonAnimalEmail,
                        FirstName = party.PersonAnimalFirstName,
                        Gender = party.Gender,
                        IdNumber = party.PersonAnimalIdentificationNumber,
                        IdType = party.PersonAnimalIdentificationType,
                        LastName = party.PersonAnimalLastName
                    };

                    // Appends after any people already written. With two people and one owner, the
                    // list holds three entries, and the owner is last.
                    VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.MetaData.FirstOrDefault()?.OtherPartyDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// Replaces, rather than merges, any OtherPartyDetails already on the first metadata entry.
        /// Index is one-based in list order, so three people get 1, 2 and 3. With a No answer or a
        /// null list, the existing list is replaced with an empty one.
        /// </summary>
        private void SetupOtherParties()
        {
            if (SelectedOtherParties == true
                    && PartyDetail.OtherPeopleInvolvedInAccidentDetails != null)
            {
                // Select is lazy, and the List constructor below runs it once. A missing insurer
                // selection gives a null InsurerCode rather than an exception.
                IEnumerable<VehicleAccidentOtherPartyDetail> otherPartyDetails = PartyDetail.OtherPeopleInvolvedInAccidentDetails
                    .Select((party, i) => new VehicleAccidentOtherPartyDetail
                    {
                        DetailsAvailableCode = party.DoYouHaveOtherPersonDetailsYes ? "Y" : "TBC",
                        VehicleRegistrationNumber = party.VehicleRegistration,
                        ContactNumber = party.ContactNumber,
                        DateOfBirth = party.DateOfBirth,
                        Email = party.Email,
                        FirstName = party.FirstName,
                        Gender = party.Gender,
                        IdNumber = party.IdentificationNumber,
                        IdType = party.IdentificationType,
                        InsurerCode = party.InsuranceName?.Code,
                        PolicyNumber = party.InsuranceNumber,
                        LastName = party.LastName,
                        Index = i + 1
                    });

                VehicleAccidentClaimSubmitRequest.Risks.First().MetaData.First().OtherPartyDetails = new List<VehicleAccidentOtherPartyDetail>(otherPartyDetails);
            }
            else
            {
                VehicleAccidentClaimSubmitRequest.Risks.First().MetaData.First().OtherPartyDetails = new List<VehicleAccidentOtherPartyDetail>();
            }
        }

        private void SetupRequest()
        {
            // Fills only what is missing, from the request down to a first risk holding one
            // metadata entry with an empty list. An existing first risk is left as it is.
            if (VehicleAccidentClaimSubmitRequest == null)
            {
                VehicleAccidentClaimSubmitRequest = new VehicleAccidentClaimSubmitRequest();
            }

            if (VehicleAccidentClaimSubmitRequest.Risks == null)
            {
                VehicleAccidentClaimSubmitRequest.Risks = new List<VehicleAccidentRisk>();
            }

            if (VehicleAccidentClaimSubmitRequest.Risks.Count == 0)
            {
                var risk = new VehicleAccidentRisk { MetaData = new List<VehicleAccidentMetaData> { new VehicleAccidentMetaData { OtherPartyDetails = new List<VehicleAccidentOtherPartyDetail>() } } };
                VehicleAccidentClaimSubmitRequest.Risks.Add(risk);
            }
        }

        private void FireAnalyticsService()
        {
            // Null answers are reported as "No", the same as false.
            List<KeyValuePair<string, object>> data = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("people_involved", SelectedOtherParties == true ? "Yes" : "No"),
                new KeyValuePair<string, object>("animals_involved", SelectedOtherAnimalsParties == true ? "Yes" : "No")
            };

            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_other_parties",
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskKey,
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskCode,
                VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.ProductCode,
                claimNumber: VehicleAccidentClaimSubmitRequest?.ClaimNumber,
                claimType: VehicleAccidentClaimSubmitRequest?.ClaimType,
                data);
        }

        /// <summary>
        /// Clearing the sentinel's error as well makes a stale "add at least one" message disappear
        /// once the answer changes.
        /// </summary>
        public void ToggleIsOtherPeopleInvolvedInAccidentYes()
        {
            SelectedOtherParties = true;
            ClearPropertyError(nameof(SelectedOtherParties));
            ClearPropertyError(nameof(OtherPersonError1));
        }

        public void ToggleIsAnimalPeopleInvolvedInAccidentYes()
        {
            SelectedOtherAnimalsParties = true;
            ClearPropertyError(nameof(SelectedOtherAnimalsParties));
            ClearPropertyError(nameof(OtherPersonError2));
        }

        /// <summary>
        /// Choosing No leaves any listed people in PartyDetail, but SetupOtherParties then writes
        /// an empty list.
        /// </summary>
        public void ToggleIsOtherPeopleInvolvedInAccidentNo()
        {
            SelectedOtherParties = false;
            ClearPropertyError(nameof(SelectedOtherParties));
            ClearPropertyError(nameof(OtherPersonError1));
        }

        public void ToggleIsAnimalPeopleInvolvedInAccidentNo()
        {
            SelectedOtherAnimalsParties = false;
            ClearPropertyError(nameof(SelectedOtherAnimalsParties));
            ClearPropertyError(nameof(OtherPersonError2));
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A null parameter collection leaves the request null. The later reads here are
            // null-conditional, and PopulateDriversName returns early in that case.
            VehicleAccidentClaimSubmitRequest = parameters?.GetValue<Services.Api.ClaimCapture.Models.VehicleIncident.VehicleAccidentClaimSubmitRequest>("VIModel");

            _analyticsService.TrackEvent("vehicle_accident_other_parties_view", new Dictionary<string, object>
            {
                 { "flowname", "vehicle_accident" },
                 { "feature", "claim"},
                 { "policy_number", PolicyNumberHelper.SplitPolicyNumberAndRiskKey(VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskKey).policyNumber},
                 { "risk_code", VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskCode },
                 { "risk_key", VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.RiskKey },
                 { "cause_code", "ACC" },
                 { "type", VehicleAccidentClaimSubmitRequest?.ClaimType },
                 { "product", VehicleAccidentClaimSubmitRequest?.Risks?.FirstOrDefault()?.ProductCode },
                 { "claimstatus", "INC" },
                 { "vehicle_accident_claim_number", VehicleAccidentClaimSubmitRequest?.ClaimNumber }
            });

            PopulateDriversName(VehicleAccidentClaimSubmitRequest);

            // Presets the answer to Yes when PartyDetail already lists entries, so a page whose
            // lists are filled starts with Yes selected.
            if (PartyDetail?.OtherPeopleInvolvedInAccidentDetails != null && PartyDetail.OtherPeopleInvolvedInAccidentDetails.Count >= 1)
            {
                SelectedOtherParties = true;
            }

            if (PartyDetail?.OtherPeopleAnimalInvolvedInAccidentDetails != null && PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Count >= 1)
            {
                SelectedOtherAnimalsParties = true;
            }
        }

        private void PopulateDriversName(VehicleAccidentClaimSubmitRequest request)
        {
            if (request == null)
                return;

            // The accident driver takes priority over the regular driver. The fallback applies
            // only when the accident driver list is null, not when it is empty; an empty list
            // gives null for both names.
            List<VehicleAccidentDriverDetail> accidentDrivers = request.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.AccidentDriverDetails;
            if (accidentDrivers == null)
            {
                string firstName = request.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.RegularDriverDetails?.FirstOrDefault()?.FirstName;
                string lastName = request.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.RegularDriverDetails?.FirstOrDefault()?.LastName;
                TextToTitleCaseConverter converter = new TextToTitleCaseConverter();
                // Missing parts become empty strings in the interpolation. For example, a first
                // name with no last name gives that name followed by a space before title-casing.
                RegularDriver = converter.Convert($"{firstName} {lastName}", typeof(string), null, CultureInfo.CurrentCulture).ToString();
            }
            else
            {
                string firstName = request.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.AccidentDriverDetails?.FirstOrDefault()?.FirstName;
                string lastName = request.Risks?.FirstOrDefault()?.MetaData?.FirstOrDefault()?.AccidentDriverDetails?.FirstOrDefault()?.LastName;
                TextToTitleCaseConverter converter = new TextToTitleCaseConverter();
                // Same conversion as the regular-driver branch, applied to the first accident
                // driver.
                RegularDriver = converter.Convert($"{firstName} {lastName}", typeof(string), null, CultureInfo.CurrentCulture).ToString();
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Each key is checked separately, so one return could both add or edit an entry and
            // remove one. Additions and edits are applied before removals.
            if (parameters != null && parameters.GetValue<OtherPeopleInvolvedInAccidentDetail>("PersonDetails") is not null)
            {
                UpdateOtherPersonList(parameters.GetValue<OtherPeopleInvolvedInAccidentDetail>("PersonDetails"));
            }
            if (parameters != null && parameters.GetValue<PartyAnimalDetail>("AnimalDetails") is not null)
            {
                UpdateOtherPersonAnimalList(parameters.GetValue<PartyAnimalDetail>("AnimalDetails"));
            }

            if (parameters != null && parameters.GetValue<OtherPeopleInvolvedInAccidentDetail>("PersonRemove") is not null)
            {
                RemovePerson(parameters.GetValue<OtherPeopleInvolvedInAccidentDetail>("PersonRemove"));
            }
            if (parameters != null && parameters.GetValue<PartyAnimalDetail>("AnimalRemove") is not null)
            {
                RemoveAnimalPerson(parameters.GetValue<PartyAnimalDetail>("AnimalRemove"));
            }
            // Renumbering runs after every return, even one with no change, so labels match the
            // current list order and count.
            UpdateIndexCounter();
        }

        public void RemovePerson(OtherPeopleInvolvedInAccidentDetail otherPeopleInvolvedInAccidentDetail)
        {
            // Matching is by Id. An unknown Id makes FirstOrDefault return null, and removing null
            // leaves the list unchanged.
            PartyDetail.OtherPeopleInvolvedInAccidentDetails.Remove(PartyDetail.OtherPeopleInvolvedInAccidentDetails.FirstOrDefault(x => x.Id == otherPeopleInvolvedInAccidentDetail.Id));
            // Only emptying the list clears the sentinel, so a Yes answer with nothing listed
            // fails validation again.
            if (PartyDetail.OtherPeopleInvolvedInAccidentDetails.Count == 0)
                OtherPersonError1 = null;
        }

        public void RemoveAnimalPerson(PartyAnimalDetail otherPeopleAnimalInvolvedInAccidentDetail)
        {
            PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Remove(PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.FirstOrDefault(x => x.Id == otherPeopleAnimalInvolvedInAccidentDetail.Id));
            if (PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Count == 0)
                OtherPersonError2 = null;
        }

        public void UpdateOtherPersonAnimalList(PartyAnimalDetail otherPeopleAnimalInvolvedInAccidentDetail)
        {
            // The first owner creates the collection; later owners go through the Id lookup below.
            if (PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails == null)
            {
                PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails = new ObservableCollection<PartyAnimalDetail>();
                PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Add(otherPeopleAnimalInvolvedInAccidentDetail);
                OtherPersonError2 = "valid";
                ClearPropertyError(nameof(OtherPersonError2));
                return;
            }

            // An Id that is already listed is replaced at its old index, which keeps the order.
            // With owners of Id 1 and 2, an edit of Id 2 overwrites position 1, and a new Id 3 is
            // appended as the third entry.
            PartyAnimalDetail originalPartyAccident = PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.FirstOrDefault(x => x.Id == otherPeopleAnimalInvolvedInAccidentDetail.Id);
            if (originalPartyAccident == null)
            {
                PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Add(otherPeopleAnimalInvolvedInAccidentDetail);
                OtherPersonError2 = "valid";
            }
            else
            {
                int indexOfOriginal = PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.IndexOf(originalPartyAccident);
                PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails[indexOfOriginal] = otherPeopleAnimalInvolvedInAccidentDetail;
            }

            ClearPropertyError(nameof(OtherPersonError2));
        }

        public void UpdateOtherPersonList(OtherPeopleInvolvedInAccidentDetail otherPeopleInvolvedInAccidentDetail)
        {
            // Same add-or-replace by Id as the owner list. OtherPersonError1 is set only on
            // additions, so an edit leaves it as it was.
            if (PartyDetail.OtherPeopleInvolvedInAccidentDetails == null)
            {
                PartyDetail.OtherPeopleInvolvedInAccidentDetails = new ObservableCollection<OtherPeopleInvolvedInAccidentDetail>();
                PartyDetail.OtherPeopleInvolvedInAccidentDetails.Add(otherPeopleInvolvedInAccidentDetail);
                OtherPersonError1 = "valid";
                return;
            }

            OtherPeopleInvolvedInAccidentDetail originalPartyAccident = PartyDetail.OtherPeopleInvolvedInAccidentDetails.FirstOrDefault(x => x.Id == otherPeopleInvolvedInAccidentDetail.Id);
            if (originalPartyAccident == null)
            {
                PartyDetail.OtherPeopleInvolvedInAccidentDetails.Add(otherPeopleInvolvedInAccidentDetail);
                OtherPersonError1 = "valid";
            }
            else
            {
                int indexOfOriginal = PartyDetail.OtherPeopleInvolvedInAccidentDetails.IndexOf(originalPartyAccident);
                PartyDetail.OtherPeopleInvolvedInAccidentDetails[indexOfOriginal] = otherPeopleInvolvedInAccidentDetail;
            }
        }

        public void UpdateIndexCounter()
        {
            // Labels are one-based: three people get "Other person (1 of 3)" through "Other person
            // (3 of 3)". Null or empty lists are skipped.
            if (PartyDetail?.OtherPeopleInvolvedInAccidentDetails != null && PartyDetail.OtherPeopleInvolvedInAccidentDetails.Count >= 1)
            {
                int length = PartyDetail.OtherPeopleInvolvedInAccidentDetails.Count;
                int counter = 1;
                for (int i = 0; i < length; i++)
                {
                    PartyDetail.OtherPeopleInvolvedInAccidentDetails[i].IndexCounter = $"Other person ({counter} of {length})";
                    counter++;
                }
            }

            // The owner list is numbered the same way and uses the same "Other person" wording.
            if (PartyDetail?.OtherPeopleAnimalInvolvedInAccidentDetails != null && PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Count >= 1)
            {
                int length = PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Count;
                int counter = 1;
                for (int i = 0; i < length; i++)
                {
                    PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails[i].IndexCounter = $"Other person ({counter} of {length})";
                    counter++;
                }
            }
        }
    }
}
