/*
 * Backs a form that asks for a change to an insurance policy, where the user picks a policy, then
 * one of its risks, then a change type that fits that risk, and supplies a mobile number and
 * notes. The three pickers cascade: setting the policy clears the risk and change and rebuilds the
 * risk list, and setting the risk rebuilds the change list and clears the change. InitializeAsync
 * fills the policy list, may preselect from navigation parameters, and then loads the change-type
 * lookups from the leads service. Submitting sends the request, then opens a success view whose
 * continue callback records an analytics event and returns to the root page. OnNavigatedTo
 * captures the route and source that every analytics event here reports.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CaltaZo.Mobile.Features.Client.Claims;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.ContactMe
{
    public class RequestAChangeViewModel: BaseViewModel, IInitializeAsync, INavigationAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILeadsService _leadsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;

        private string _mobileNumber;
        private string _mobilePrefix;
        private string _policyNumber;
        private string _riskKey;
        private string _notes;
        private PickerSource _selectedPolicy;
        private PickerSource _selectedChange;
        private PickerSource _selectedRisk;
        /// <summary>
        /// Stays null until SetLookups succeeds, and PopulateChangeList does nothing while it is
        /// null.
        /// </summary>
        private GetChangeRequestTypesParameterMappedResult _lookups;
        private List<PickerSource> _policySource;
        private List<PickerSource> _changeSource;
        private List<PickerSource> _riskSource;
        /// <summary>
        /// Filled in OnNavigatedTo and reported as "source" and "route" in each analytics event
        /// this class sends.
        /// </summary>
        private string _navigationSource;
        private string _navigationRoute;

        /// <summary>
        /// Handed to the success view as "OnContinue", so that view can run Continue with its own
        /// navigation service.
        /// </summary>
        private readonly Func<INavigationService, Task> _onContinue;
        /// <summary>
        /// Joins the two parts of a risk picker key, such as "A" and "7" into "A:7", and
        /// GetPartFromRiskString splits on it.
        /// </summary>
        private static readonly char RISK_SEPARATOR = ':';
        public ICommand SubmitRequestCommand { get; }

        public RequestAChangeViewModel(UserService userService,
            PolicyService policyService,
            ILeadsService leadsService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _leadsService = leadsService;
            _userService = userService;
            _policyService = policyService;

            // Prefills the contact number from the current user, so the user only edits it if
            // needed.
            MobilePrefix = _userService.MobilePrefix;
            MobileNumber = _userService.MobileNumber;
            SubmitRequestCommand = new AsyncCommand(SubmitRequest);
            _onContinue = async (navService) =>
            {
                await Continue(navService);
            };
        }

        private async Task Continue(INavigationService navService)
        {
            _analyticsService.TrackEvent("make_a_change_done", new Dictionary<string, object>
            {
                { "location", "make_a_change_success_page" },
                { "source", _navigationSource },
                { "route", _navigationRoute }
            });
            // Runs after the success view's continue button, so it leaves the form and the success
            // page together.
            await navService.GoBackToRootAsync();
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // Built on every initialization, including back navigation, because preselection below
            // looks policies up in this list.
            PopulatePolicySource();

            // Preselection from parameters is skipped when coming back to the page, so the user's
            // earlier choices are kept.
            if(parameters.GetNavigationMode() != NavigationMode.Back)
            {
                PolicyNumber = parameters.GetValue<string>("PolicyNumber");
                RiskKey = parameters.GetValue<string>("RiskKey");

                // The policy must be set first: its setter fills RiskSource, which the risk lookup
                // on the next line searches.
                SelectedPolicy = GetSelectedPolicyFromNavigationParameters();
                SelectedRisk = GetSelectedRiskFromNavigationParameters();
            }

            _analyticsService.TrackContentViewEvent("Request a change form", "Request A Change");
            // Lookups arrive after any preselected risk is set, so SetLookups rebuilds the change
            // list once they are available.
            await SetLookups();
        }

        //Notes
        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

        //Policy Number
        [Required(ErrorMessage = "Policy is required")]
        public PickerSource SelectedPolicy
        {
            get => _selectedPolicy;
            set
            {
                // Only a different value resets the dependent pickers; assigning the current
                // policy again keeps the chosen risk and change.
                if(value != _selectedPolicy)
                {
                    SetProperty(ref _selectedPolicy, value);
                    // Clearing the risk runs its setter, which also clears the change; the change
                    // is cleared again on the next line.
                    SelectedRisk = null;
                    SelectedChange = null;
                    // When the new policy is null, PopulateRiskSource leaves the old list in
                    // place, but IsRiskVisible turns false.
                    PopulateRiskSource();
                    Errors.ClearPropertyError(nameof(SelectedPolicy));
                    Errors.ClearPropertyError(nameof(SelectedChange));
                    Errors.ClearPropertyError(nameof(SelectedRisk));

                    RaisePropertyChanged(nameof(IsRiskVisible));
                    RaisePropertyChanged(nameof(IsChangeVisible));
                }
            }
        }

        //Risk
        [Required(ErrorMessage = "Risk is required")]
        public PickerSource SelectedRisk
        {
            get => _selectedRisk;
            set
            {
                // Unlike the policy setter, this runs on every assignment, so even setting the
                // same risk rebuilds the change list and clears the change.
                SetProperty(ref _selectedRisk, value);
                PopulateChangeList();
                Errors.ClearPropertyError(nameof(SelectedChange));
                Errors.ClearPropertyError(nameof(SelectedRisk));

                SelectedChange = null;

                RaisePropertyChanged(nameof(IsChangeVisible));
            }
        }

        /// <summary>
        /// True only when lookups have loaded and contain at least one change type.
        /// </summary>
        public bool LookupReceived => _lookups != null && _lookups.ChangeTypes.Count > 0;

        //Change
        [Required(ErrorMessage = "Change is required.")]
        public PickerSource SelectedChange
        {
            get => _selectedChange;
            set
            {
                SetProperty(ref _selectedChange, value);
                Errors.ClearPropertyError(nameof(SelectedChange));
            }
        }

        public List<PickerSource> PolicySource
        {
            get => _policySource;
            set => SetProperty(ref _policySource, value);
        }

        public List<PickerSource> RiskSource
        {
            get => _riskSource;
            set => SetProperty(ref _riskSource, value);
        }

        public List<PickerSource> ChangeSource
        {
            get => _changeSource;
            set => SetProperty(ref _changeSource, value);
        }

        public bool IsRiskVisible => _selectedPolicy != null;

        public bool IsChangeVisible => _selectedRisk != null;

        //Mobile number
        public string MobilePrefix
        {
            get => _mobilePrefix;
            set => SetProperty(ref _mobilePrefix, value);
        }

        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        public string PolicyNumber
        {
            get => _policyNumber;
            set => SetProperty(ref _policyNumber, value);
        }
        public string RiskKey
        {
            get => _riskKey;
            set => SetProperty(ref _riskKey, value);
        }

        //Name
        public string FirstName => _userService.FirstName;

        private async Task SetLookups()
        {
            try
            {
                _lookups = await _leadsService.GetChangeRequestTypes();
                // Needed because the risk may already have been chosen before the lookups arrived.
                PopulateChangeList();
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "error");
            }
        }

        private async Task SubmitRequest()
        {
            // Stops without calling the service when ValidateProperties returns false.
            if (!ValidateProperties())
                return;

            try
            {
                await ShowLoading("Requesting...");

                var request = new RequestChangeRequest
                {
                    PolicyNumber = _selectedPolicy.Key,
                    ChangeType = _selectedChange.Key,
                    MobileNumber = _mobileNumber,
                    MobileNumberCountry = _mobilePrefix,
                    Notes = Notes,
                    RiskKey = GetPartFromRiskString(_selectedRisk?.Key, RiskStringPart.ProductKey)
                };
                var response = await _leadsService.RequestChange(request);
                // A null response is turned into an exception so that the general handler below
                // shows the error.
                if (response != null)
                {
                    _analyticsService.TrackEvent("Request a change", new Dictionary<string, object>
                    {
                        { "Message Number", response.MessageNumber},
                        { "Risk change", _selectedRisk?.Key },
                        { "Change Type", _selectedChange.DisplayValue },
                        { "route", _navigationRoute },
                        { "source", _navigationSource }
                    });


                    await _navigationService.NavigateAsync<SuccessView>(
                        new NavigationParameters
                        {
                            {"ContinueButtonText", "DONE"},
                            {"PageTitle", "Make a change"},
                            {"Heading", "Success!"},
                            {"Message", "Your request has been sent and an advisor will contact you shortly."},
                            {"ReferenceNumber", response.MessageNumber},
                            {"HasNavigationBar", false},
                            {"OnContinue", _onContinue }
                        }, false, false);
                }
                else
                {
                    throw new Exception("No result received");
                }
            }
            catch (LeadsConflictException conflictException)
            {
                // A conflict from the leads service gets its own message; any other failure falls
                // to the next handler.
                await _navigationService.ShowErrorAsync(conflictException, "Contact me", "Your request could not be submitted");
            }
            catch (Exception apiException)
            {
                await _navigationService.ShowErrorAsync(apiException, "Contact me");
            }

            finally
            {
                // Hides the loading indicator on success, failure and conflict alike.
                await HideLoading();
            }
        }

        private PickerSource GetSelectedPolicyFromNavigationParameters()
            => PolicySource.FirstOrDefault(policy => policy.Key == PolicyNumber);

        /// <summary>
        /// Matches on the second part of each risk key, compared against
        /// "{PolicyNumber}/{RiskKey}". With PolicyNumber "P1" and RiskKey "R9" it finds a key such
        /// as "X:P1/R9". The null check covers a RiskSource that was never filled.
        /// </summary>
        private PickerSource GetSelectedRiskFromNavigationParameters()
            => RiskSource?.FirstOrDefault(risk => GetPartFromRiskString(risk.Key, RiskStringPart.ProductKey) == GetRiskKeyFromNavigationParameters(PolicyNumber, RiskKey));


        private string GetRiskKeyFromNavigationParameters(string otNumber, string riskKey) => $"{otNumber}/{riskKey}";
        /// <summary>
        /// Both the display text and the key are the policy number. The result is null when
        /// PolicyInformation is null.
        /// </summary>
        private void PopulatePolicySource() => PolicySource = _policyService.PolicyInformation?.Policies.Select(
        a => new PickerSource
        {
            DisplayValue = a.PolicyNumber,
            Key = a.PolicyNumber
        })?.ToList();

        private void PopulateRiskSource()
        {
            if (_selectedPolicy != null)
            {
                var tempList = new List<PickerSource>();
                var selectedPolicy = _policyService.PolicyInformation.Policies.FirstOrDefault(x => x.PolicyNumber.Equals(_selectedPolicy.Key));
                if (selectedPolicy != null)
                {
                    selectedPolicy.Products.ToList().ForEach(prod =>
                    {
                        // Personal and pet products list one entry per risk, labelled with the
                        // risk type and description and keyed by the risk code. Every other
                        // product uses the product description as the label and the product key as
                        // the first key part.
                        if (ClaimableTypeLookups.IsPersonalProduct(prod.ProductKey) || ClaimableTypeLookups.IsCheckersPetProduct(prod.ProductKey))
                        {
                            prod.Risks.ToList().ForEach(risk =>
                                {
                                    tempList.Add(new PickerSource { DisplayValue = risk.RiskTypeDescription + " - " + risk.Description, Key = GetRiskString(risk.RiskCode, risk.RiskKey) });
                                });
                        }
                        else
                        {
                            prod.Risks.ToList().ForEach(risk =>
                            {
                                tempList.Add(new PickerSource { DisplayValue = prod.Description, Key = GetRiskString(prod.ProductKey, risk.RiskKey) });
                            });
                        }
                    });
                }

                // A new list is assigned rather than the old one changed, so SetProperty raises a
                // change notification for the picker.
                RiskSource = tempList;
            }
        }
        private string GetRiskString(string riskCode, string riskKey)
            => riskCode + RISK_SEPARATOR + riskKey;

        private string GetPartFromRiskString(string riskString, RiskStringPart part)
        {
            // Blank input returns this fixed text instead of throwing, so callers get a string
            // that matches no real key part.
            if (string.IsNullOrWhiteSpace(riskString))
                return "No Risk String Received";

            var riskParts = riskString.Split(RISK_SEPARATOR);
            // Exactly one separator is required. A key with none or with more than one throws. For
            // "A:7", ProductCode gives "A" and ProductKey gives "7".
            return riskParts.Count() == 2
                ? riskParts[(int)part]
                : throw new Exception("Invalid Risk String");
        }


        private void PopulateChangeList()
        {
            // Needs both the lookups and a chosen risk; whichever of the two arrives last triggers
            // the rebuild.
            if (_lookups != null && SelectedRisk != null)
            {
                var tempList = new List<PickerSource>();

                var productCode = GetPartFromRiskString(_selectedRisk?.Key, RiskStringPart.ProductCode);

                foreach (var item in _lookups.ChangeTypes)
                {
                    // A change type with no associated risks applies to every risk; otherwise it
                    // is offered only when its list holds the first part of the selected risk key.
                    if (item.AssociatedRisk.Count.Equals(0) || item.AssociatedRisk.Contains(productCode))
                    {
                        tempList.Add(new PickerSource { DisplayValue = item.Description, Key = item.ItemCode });
                    }
                }
                ChangeSource = tempList;
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // The cast requires the injected analytics service to be a CombinedAnalyticsService;
            // any other type throws here.
            var combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;
            // The route is always overwritten, while the source below is updated only when it is
            // not blank, so an earlier source is kept.
            _navigationRoute = combinedAnalyticsService.NavigationRoute;
            if (!string.IsNullOrWhiteSpace(combinedAnalyticsService?.NavigationSource))
                _navigationSource = combinedAnalyticsService.NavigationSource;

            _analyticsService.TrackEvent("make_a_change_detail_page", new Dictionary<string, object>
            {
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
        }

        /// <summary>
        /// The values serve as indexes into the split key, so ProductCode must stay 0 and
        /// ProductKey must stay 1.
        /// </summary>
        private enum RiskStringPart
        {
            ProductCode,
            ProductKey
        }

    }
}
