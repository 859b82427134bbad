/*
 * Drives the vet-address step of a pet claim. Initialize receives the selected risk, and the user
 * either picks a practice or suburb through a shared search page or switches to manual entry. Each
 * search passes a callback that writes the chosen item back here and sets the manual-capture
 * flags. SelectedFirstAddress is the shared switch: the RequiredIf attributes tie each field's
 * requirement to it, and it decides which arguments SubmitVetDetails receives. Continue validates,
 * submits the details, logs an analytics event and moves to treatment details.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsAddressViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;

        private string _petName;
        private RiskItem _selectedRisk;
        private bool _isAddressManualCapture;
        private PetPracticeLookupItem _petPracticeLookupItem;
        private Suburb _suburb;
        private string _addressContactNumber;
        private string _vetName;
        /// <summary>
        /// True when the user has chosen manual entry from the practice search rather than a
        /// looked-up practice.
        /// </summary>
        private bool _selectedFirstAddress;

        public RiskItem SelectedRisk
        {
            get => _selectedRisk;
            set => SetProperty(ref _selectedRisk, value);
        }
        public string PetName
        {
            get => _petName;
            set => SetProperty(ref _petName, value);
        }
        public bool SelectedFirstAddress
        {
            get => _selectedFirstAddress;
            set => SetProperty(ref _selectedFirstAddress, value);
        }
        public bool IsAddressManualCapture
        {
            get => _isAddressManualCapture;
            set => SetProperty(ref _isAddressManualCapture, value);
        }

        /// <summary>
        /// The practice lookup result and the three manual-entry fields are tied to opposite values
        /// of SelectedFirstAddress, so validation asks for only one set at a time.
        /// </summary>
        [RequiredIf(nameof(SelectedFirstAddress), false, "Please complete address")]
        public PetPracticeLookupItem PetPracticeLookupItem { get => _petPracticeLookupItem; set => SetProperty(ref _petPracticeLookupItem, value); }
        [RequiredIf(nameof(SelectedFirstAddress), true, "A valid name is required")]
        public string VetName { get => _vetName; set => SetProperty(ref _vetName, value); }
        [RequiredIf(nameof(SelectedFirstAddress), true, "Please select a suburb")]
        public Suburb Suburb { get => _suburb; set => SetProperty(ref _suburb, value); }
        [RequiredIf(nameof(SelectedFirstAddress), true, "Contact number number is required")]
        [MobileNumber(ErrorMessage = "A valid Contact number number is required")]
        public string AddressContactNumber { get => _addressContactNumber; set => SetProperty(ref _addressContactNumber, value); }


        public Command ContinueCommand
        {
            get
            {
                // Each read of this property builds a new Command that runs OnContinue.
                return new Command(async x => await OnContinue());
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return new Command(async x => await OnBack());
            }
        }
        public ICommand CallCaltaZoCommand { get; }
        public ICommand SearchCommand
        {
            get
            {
                return new Command(async x => await Search());
            }
        }
        public ICommand CancelManualCaptureCommand
        {
            get
            {
                return new Command(x => CancelManualCapture());
            }
        }
        public ICommand SearchSuburbCommand
        {
            get
            {
                return new Command(async x => await SearchSuburb());
            }
        }
        public PetVisitsAddressViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService, PetClaimsCaptureService petClaimsCaptureService)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            // Built once here, unlike the other commands, which are recreated on every read.
            CallCaltaZoCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
        }
        /// <summary>
        /// Opens the generic SearchView against the practice lookup endpoint. The result comes back
        /// through SearchVetResponse, and each selected item is typed as PetPracticeLookupItem and
        /// shown by its "value" property.
        /// </summary>
        public async Task Search()
        {
            var navParameters = new NavigationParameters
            {
                { "SearchUrl", "lookups/routine-care-providers" },
                { "PageTitle", "Address" },
                { "SecondaryTitle", "Address" },
                { "TertiaryTitle", "Please type and select your address." },
                { "Query", "searchQuery" },
                { "FormFieldTitle", "Please select" },
                { "SubmitResult", new Func<object, bool>(SearchVetResponse) },
                { "SearchResultDisplayProperty", "value" },
                { "ResultantType", typeof(PetPracticeLookupItem)},
                { "ShowBackButton", true},
            };

            await _navigationService.NavigateAsync<SearchView>(navParameters, true, false);
        }

        /// <summary>
        /// Callback for the practice search. It returns true on every path, including when arg is
        /// not a PetPracticeLookupItem, and in that case it changes no state.
        /// </summary>
        public bool SearchVetResponse(object arg)
        {
            var searchResult = arg as PetPracticeLookupItem;
            if (searchResult == null)
            {
                return true;
            }

            // A fixed fallback entry switches the screen to manual capture. It leaves any earlier
            // PetPracticeLookupItem in place, because SelectedFirstAddress now stops validation
            // from requiring it.
            if (searchResult.Value.Equals("I can't find my Vet Practice, Pet Rehab, Kennel or Cattery"))
            {
                IsAddressManualCapture = true;
                SelectedFirstAddress = true;
            }
            else
            {
                PetPracticeLookupItem = searchResult;
                SelectedFirstAddress = false;
            }

            // Runs on both branches, so any stale "Please complete address" error is removed after
            // any non-null result.
            ClearPropertyError(nameof(PetPracticeLookupItem));

            return true;
        }

        /// <summary>
        /// Same search flow as Search, but it queries suburbs through a "NameFilter" parameter and
        /// hands each selected Suburb to SearchSuburbSearchResponse.
        /// </summary>
        public async Task SearchSuburb()
        {
            var navParameters = new NavigationParameters
            {
                { "SearchUrl", "lookup/suburbs" },
                { "PageTitle", "Suburb" },
                { "SecondaryTitle", "Suburb" },
                { "TertiaryTitle", "Please type and select your suburb." },
                { "Query", "NameFilter" },
                { "FormFieldTitle", "Please select" },
                { "SubmitResult", new Func<object, bool>(SearchSuburbSearchResponse) },
                { "SearchResultDisplayProperty", "Name" },
                { "ResultantType", typeof(Suburb)},
                { "ShowBackButton", true},

            };

            await _navigationService.NavigateAsync<SearchView>(navParameters, true, false);

        }

        public bool SearchSuburbSearchResponse(object arg)
        {
            var searchResult = arg as Suburb;
            if (searchResult == null)
            {
                return true;
            }

            // The fallback suburb entry only turns on manual capture. Unlike the practice
            // fallback, it does not set SelectedFirstAddress and does not assign Suburb.
            if (searchResult.Name.Equals("Can't find your suburb?"))
            {
                IsAddressManualCapture = true;
            }
            else
            {
                Suburb = searchResult;
            }

            ClearPropertyError(nameof(Suburb));

            return true;
        }
        public async Task OnContinue()
        {
            try
            {
                // A failed validation returns before any submit, analytics event or navigation
                // happens.
                if (!ValidateProperties())
                {
                    return;
                }

                // Which details are submitted depends on SelectedFirstAddress. When it is set, the
                // manually entered vet goes through with an empty practice key; otherwise only the
                // looked-up practice key is sent.
                if (SelectedFirstAddress)
                {
                    // Suburb.Code is read directly here. This depends on validation having
                    // required Suburb while SelectedFirstAddress is true.
                    _petClaimsCaptureService.SubmitVetDetails(string.Empty, VetName, AddressContactNumber, Suburb.Code);
                }
                else
                {
                    _petClaimsCaptureService.SubmitVetDetails(PetPracticeLookupItem.Key, string.Empty, string.Empty, string.Empty);
                }

                // The event is logged only after one of the submit calls has returned without
                // throwing.
                _analyticsService.TrackEvent("pet_claim_vet_address", _petClaimsCaptureService.AnalyticsParameters);

                // Only the selected risk is passed on to the next page.
                await _navigationService.NavigateAsync<PetVisitsTreatmentDetailsView>(new NavigationParameters {
                            { "SelectedRisk", _selectedRisk },

                        }, false, false);


            }
            catch (Exception ex)
            {
                // Any exception from the submit or the navigation is shown as an error built from
                // its message, and the PageBehaviour.Pop option is passed with it.
                await _navigationService.ShowErrorAsync("Claim", "Pet Claim", ex.Message, PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Returns to lookup mode by clearing both flags. Values already typed into the manual
        /// fields stay as they are.
        /// </summary>
        public void CancelManualCapture()
        {
            IsAddressManualCapture = false;
            SelectedFirstAddress = false;
        }

        public async Task OnBack()
        {
            await _navigationService.GoBackAsync();
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A null parameter set or a missing "SelectedRisk" leaves SelectedRisk and PetName
            // unset.
            if (parameters != null)
            {
                if (parameters.ContainsKey("SelectedRisk"))
                {
                    SelectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
                    PetName = SelectedRisk.Title;
                }

            }
            // The view event is tracked every time, whether or not any parameters arrived.
            _analyticsService.TrackEvent("pet_claim_vet_address_view", _petClaimsCaptureService.AnalyticsParameters);
        }

    }
}
