/*
 * Shows the details of one insured pet on a policy and lets the user edit them, read tooltips and
 * start a claim. InitialiseData loads the pet record through IPetInformationService using the
 * PolicyNumber and RiskKey held by the base class. It cleans up the benefit lists in place, then
 * fills the string and flag properties that the page binds to. The edit commands open
 * UpdatePetDetailsView and pass it a callback that runs InitialiseData again, so the screen
 * refreshes after a change. Analytics events are sent when the page loads, when it is navigated
 * to, and when the user starts an edit or a change request.
 */
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard.Details;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public sealed class PetDetailsViewModel : BaseRiskDetailsViewModel, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPetInformationService _petInformationService;
        /// <summary>
        /// Handed to UpdatePetDetailsView as "OnPetDetailsUpdated". When that view invokes it, this
        /// view model reloads its data.
        /// </summary>
        private readonly Func<Task> _onPetDetailsUpdated;
        private string _breed;
        private string _riskDescription;
        private string _riskTitle;
        private bool _displayPolicyAnniversaryDate;
        private string _policyAnniversaryDate;
        private string _annualClaimsLimitToolTipCode;
        private string _sterilizationStatus;
        private string _microChipNumber;
        private string _riskPremium;
        private string _bodyScore;
        /// <summary>
        /// This flag also decides the fallback microchip text in SetMicrochipNumber, so it must be
        /// set before that method runs.
        /// </summary>
        private bool _isCheckersPetProduct;

        public PetDetailsViewModel(
            IAnalyticsService analyticsService,
            PolicyService policyService,
            IPetInformationService petInformationService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator,
            IRiskInformationService riskInformationService) :
            base(
                eventAggregator,
                popupNavigation,
                navigationService,
                analyticsService,
                policyService,
                riskInformationService)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petInformationService = petInformationService;

            // A single delegate is created per instance and passed on every edit navigation.
            // Because it captures this instance, the update view refreshes this screen.
            _onPetDetailsUpdated = async () => await InitialiseData();

            EditMicrochipNumberCommand = new AsyncCommand(EditMicrochip);
            UpdatePetNameCommand = new AsyncCommand(UpdatePetName);
            SubmitClaimCommand = new AsyncCommand(SubmitClaim);
            ShowTooltipCommand = new AsyncCommand<string>(ShowTooltip);
        }

        public ICommand EditMicrochipNumberCommand { get; }
        public ICommand ShowTooltipCommand { get; }
        public ICommand UpdatePetNameCommand { get; }
        public ICommand SubmitClaimCommand { get; }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // The view event is logged before the base initialisation runs, so it is sent even if
            // loading fails later.
            _analyticsService.TrackContentViewEvent("Pet Details View", "Risks", null);
            await base.InitializeAsync(parameters);
        }

        protected override async Task InitialiseData()
        {
            try
            {
                // PolicyNumber and RiskKey come from the base class and must already be set when
                // this runs.
                Information = await _petInformationService.GetPetInformation(PolicyNumber, RiskKey);

                // The lists are changed in place before they are assigned to Benefits and
                // AdditionalBenefits, so the bound lists show the cleaned values.
                MutateInformation();

                Benefits = Information.Benefits;
                AdditionalBenefits = Information.AdditionalBenefits;

                // ShowTooltip later uses this code to look up an entry in Information.ToolTips.
                // Checkers risks use their own lookup key, and every other risk uses
                // "OverallAnnualLimit".
                AnnualClaimsLimitToolTipCode = ClaimableTypeLookups.IsPetCheckersRisk(Information.RiskCode) ? ClaimableTypeLookups.CheckersPetOverallAnnualLimitToolTipKey
                    : "OverallAnnualLimit";

                IsCheckersPetProduct = ClaimableTypeLookups.IsPetCheckersRisk(Information.RiskCode);

                RiskDescription = Information.RiskDescription;
                RiskTitle = Information.RiskType + " - " + Information.RiskDescription;
                // Any value that Convert.ToBoolean cannot read throws here and is handled by the
                // catch below.
                SterilizationStatus = Convert.ToBoolean(Information.SterilisationStatus) ? "Sterilised" : "Not Sterilised";
                MicroChipNumber = SetMicrochipNumber();
                // The result is the formatted amount, then a space, then PaymentFrequency.
                RiskPremium = $"{Information.Premium.ToFormattedCurrency(PolicyNumber)} {PaymentFrequency}";
                BodyScore = Information.BodyScore;

                InitializePolicyAnniversaryDate(Information.RerateDate);
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Error", behaviour: PageBehaviour.BackToRoot);
            }
        }

        /// <summary>
        /// Sets the date and flag only when a rerate date exists and is no more than two months
        /// from now. Past dates also pass this check. For example, a date six weeks ahead is shown,
        /// but one ten weeks ahead is not. The method never clears either value, so a date shown on
        /// an earlier load stays shown. The month abbreviation follows the current culture.
        /// </summary>
        public void InitializePolicyAnniversaryDate(DateTime? rerateDate)
        {
            if (rerateDate.HasValue && rerateDate <= DateTime.Now.AddMonths(2))
            {
                PolicyAnniversaryDate = rerateDate.Value.ToString("dd MMM yyyy");
                DisplayPolicyAnniversaryDate = true;
            }
        }

        public bool IsCheckersPetProduct
        {
            get => _isCheckersPetProduct;
            set => SetProperty(ref _isCheckersPetProduct, value);
        }

        public string RiskTitle
        {
            get => _riskTitle;
            set => SetProperty(ref _riskTitle, value);
        }
        public string RiskDescription
        {
            get => _riskDescription;
            set => SetProperty(ref _riskDescription, value);
        }
        public string Breed
        {
            get => _breed;
            set => SetProperty(ref _breed, value);
        }
        public string PolicyAnniversaryDate
        {
            get => _policyAnniversaryDate;
            set => SetProperty(ref _policyAnniversaryDate, value);
        }
        public bool DisplayPolicyAnniversaryDate
        {
            get => _displayPolicyAnniversaryDate;
            set => SetProperty(ref _displayPolicyAnniversaryDate, value);
        }
        public string AnnualClaimsLimitToolTipCode
        {
            get => _annualClaimsLimitToolTipCode;
            set => SetProperty(ref _annualClaimsLimitToolTipCode, value);
        }
        /// <summary>
        /// The backing field starts as an empty PetInformationResult, so bindings and handlers see
        /// an object rather than null before the first load.
        /// </summary>
        public PetInformationResult Information
        {
            get => _information;
            set => SetProperty(ref _information, value);
        }

        public List<Services.Api.Policy.Benefit> Benefits
        {
            get => _benefits;
            set => SetProperty(ref _benefits, value);
        }

        public List<Services.Api.Policy.Benefit> AdditionalBenefits
        {
            get => _additionalBenefits;
            set => SetProperty(ref _additionalBenefits, value);
        }

        public string SterilizationStatus
        {
            get => _sterilizationStatus;
            set => SetProperty(ref _sterilizationStatus, value);
        }

        public string MicroChipNumber
        {
            get => _microChipNumber;
            set => SetProperty(ref _microChipNumber, value);
        }

        public string RiskPremium
        {
            get => _riskPremium;
            set => SetProperty(ref _riskPremium, value);
        }

        /// <summary>
        /// HasBodyScore is computed from this value, so its change is raised by hand after every
        /// set.
        /// </summary>
        public string BodyScore
        {
            get => _bodyScore;
            set
            {
                SetProperty(ref _bodyScore, value);
                RaisePropertyChanged(nameof(HasBodyScore));
            }
        }

        public bool HasBodyScore => !string.IsNullOrWhiteSpace(BodyScore);

        /// <summary>
        /// Logs the source of the request, then uses the base class's change-request flow.
        /// </summary>
        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change",
                new Dictionary<string, object> { { "Source", "Pet Details View" } });

            await base.RequestAChange();
        }

        private async Task EditMicrochip()
        {
            await NavigateToUpdateView("microchip number");
        }

        private async Task UpdatePetName()
        {
            await NavigateToUpdateView("pet name");
        }

        /// <summary>
        /// Both edit commands open the same page; fieldToUpdate only changes the analytics event
        /// name. The pet name is taken from Information.RiskType. The page receives the current
        /// microchip data, the identifiers and the reload callback.
        /// </summary>
        private async Task NavigateToUpdateView(string fieldToUpdate)
        {
            _analyticsService.TrackEvent($"Edit {fieldToUpdate} button tapped", new Dictionary<string, object>
            {
                { "Source", "Pet details view" },
                { "pet_name", Information.RiskType},
                { "microchip_number", Information.Microchip},
                { "microchipped", Information.Microchipped}
            });

            await _navigationService.NavigateAsync<UpdatePetDetailsView>(new NavigationParameters
            {
                {"MicrochipNumber", Information.Microchip},
                {"MicrochipEditable", Information.MicrochipEditable},
                {"Microchipped", Information.Microchipped},
                {"PetName", Information.RiskType},
                {"RiskKey", RiskKey},
                {"RiskCode", Information.RiskCode},
                {"PolicyNumber", PolicyNumber},
                {"OnPetDetailsUpdated", _onPetDetailsUpdated},
                {"RiskHeading", $"Ensuring {Information.RiskType} is microchipped will help us assist you should they ever get lost or stolen."},
                {"IsPetCheckersProduct", IsCheckersPetProduct},
            }, false, false);
        }

        /// <summary>
        /// Shows an error popup instead of a tooltip in three cases: the code is empty, the record
        /// has no tooltips, or no entry has this code with a non-empty description.
        /// </summary>
        private async Task ShowTooltip(string toolTipCode)
        {
            if (string.IsNullOrEmpty(toolTipCode)
                || Information?.ToolTips is null
                || Information?.ToolTips.Count < 1)
            {
                await _navigationService.ShowErrorAsync(
                    "Error",
                    "Tooltip",
                    "Tooltip not available",
                    behaviour: PageBehaviour.Pop);
                return;
            }

            // Codes are matched with a case-sensitive string comparison, and the first match wins.
            var toolTip = Information.ToolTips.FirstOrDefault(x => { return x.Code.Equals(toolTipCode); });

            if (toolTip is null || string.IsNullOrEmpty(toolTip.Description))
            {
                await _navigationService.ShowErrorAsync(
                    "Error",
                    "Tooltip",
                    "Tooltip not available",
                    behaviour: PageBehaviour.Pop);
                return;
            }

            // The tooltip title is used as both the page title and the heading.
            var navResult = await _navigationService.NavigateAsync<ToolTipView>(
                new NavigationParameters
                {
                    { "PageTitle", toolTip.Title },
                    { "Heading", toolTip.Title },
                    { "Message", toolTip.Description },
                    { "Icon", "icon_pet" },
                    { "IsUnicode", false }
                },
                true,
                false
            );

            // A failed navigation is reported with its exception rather than ignored.
            if (!navResult.Success)
            {
                await _navigationService.ShowErrorAsync(navResult.Exception, "Tool tips", behaviour: PageBehaviour.Pop);
            }

        }

        /// <summary>
        /// Each list is handled only when both Information and that list are non-null. A missing
        /// list is simply left as it is.
        /// </summary>
        private void MutateInformation()
        {
            if (Information is not null && Information.Benefits is not null)
            {
                MutateBenefitInformation();
            }

            if (Information is not null && Information.AdditionalBenefits is not null)
            {
                MutateAdditionalBenefitInformation();
            }
        }

        /// <summary>
        /// Main benefits get an extra step: a numeric excess below 1 is blanked. For example, "0"
        /// and "0.5" become empty, while "250" and non-numeric text are kept. This parse uses the
        /// current culture, unlike the invariant parse in the static overload.
        /// </summary>
        private void MutateBenefitInformation()
        {
            foreach (var benefit in Information.Benefits)
            {
                if (decimal.TryParse(benefit.Excess, out _) && Convert.ToDecimal(benefit.Excess) < 1)
                {
                    benefit.Excess = string.Empty;
                }

                MutateBenefitInformation(benefit);
            }
        }

        /// <summary>
        /// When AvailableTotal is empty and AvailableAnnualBalance is not a number, the balance is
        /// replaced by AvailableAnnualTotal. For example, an empty balance copies the annual total,
        /// while a balance of "1500" is kept. Being internal static, this can be called on a single
        /// benefit from elsewhere in the assembly.
        /// </summary>
        internal static void MutateBenefitInformation(Services.Api.Policy.Benefit benefit)
        {
            if (string.IsNullOrEmpty(benefit.AvailableTotal)
                && !decimal.TryParse(
                    benefit.AvailableAnnualBalance,
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out _))
            {
                benefit.AvailableAnnualBalance = benefit.AvailableAnnualTotal;
            }
        }

        private void MutateAdditionalBenefitInformation()
        {
            foreach (var benefit in Information.AdditionalBenefits)
            {
                MutateBenefitInformation(benefit);
            }
        }

        /// <summary>
        /// A stored microchip number is always returned when it is non-empty. Otherwise the
        /// placeholder depends on the case. The two microchip types are checked first and give
        /// "Please Provide" or "Not microchipped / tattooed". After that, Checkers products give
        /// "Optional" and all other pets give "Required".
        /// </summary>
        private string SetMicrochipNumber()
        {
            // Version 2 Logic
            if (Information.Microchipped == MicrochippedType.PetV2AddMicrochipLater)
            {
                return !string.IsNullOrEmpty(Information.Microchip) ? Information.Microchip : "Please Provide";
            }
            else if (Information.Microchipped == MicrochippedType.PetV2NoMicrochip)
            {
                return !string.IsNullOrEmpty(Information.Microchip) ? Information.Microchip :
                    "Not microchipped / tattooed";
            }

            //Old Code
            if (IsCheckersPetProduct)
            {
                return !string.IsNullOrEmpty(Information.Microchip) ? Information.Microchip : "Optional";
            }

            return !string.IsNullOrEmpty(Information.Microchip) ? Information.Microchip : "Required";
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Nothing to do, interface
        }

        /// <summary>
        /// Logs the pet's identifiers from whatever Information holds at the time of navigation.
        /// The risk key is sent as PolicyNumber and RiskKey joined by "/".
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            _analyticsService.TrackEvent("Pet Detail Reference", new Dictionary<string, object>
            {
                { "risk_code", Information.RiskCode},
                { "risk_key", PolicyNumber + "/" + RiskKey},
                { "pet_name", Information.RiskType},
                { "microchip_number", Information.Microchip},
                { "microchip_editable", Information.MicrochipEditable}
            });

        }

        /// <summary>
        /// The loading indicator is shown before navigation and hidden after it, whether or not
        /// navigation succeeds. The claim selection page receives no parameters.
        /// </summary>
        private async Task SubmitClaim()
        {
            await ShowLoading();
            var navResult = await _navigationService.NavigateAsync<SelectClaimView>(
                null, false, false
            );

            if (!navResult.Success)
            {
                await _navigationService.ShowErrorAsync(navResult.Exception, "Claim Types Error",
                    "Your request could not be completed. Please try again.", behaviour: PageBehaviour.Pop);
            }

            await HideLoading();
        }

        /// <summary>
        /// The lists start empty so bound views get an empty collection rather than null until data
        /// loads.
        /// </summary>
        private List<Services.Api.Policy.Benefit> _benefits = new();
        private PetInformationResult _information = new();
        private List<Services.Api.Policy.Benefit> _additionalBenefits = new();
    }
}
