/*
 * Loads and shows the summary of a pet vet-visit claim before it is submitted, and handles cancel,
 * submit, call and tooltip actions. InitializeAsync reads the selected risk, rebuilds the call
 * command for that risk's policy, logs a view event and then runs GetContent. GetContent sends the
 * stored claim request's first risk to the capture service and maps the returned summary into
 * bindable strings and visibility flags. Cancel and submit both drop the "claimstatus" entry from
 * the capture service's shared analytics parameters before logging. Submit then sends the claim
 * and passes the same selected risk to the progress tracker page.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.Summary;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Global;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVetVisitSummaryViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Holds the in-progress claim, its claim type and the analytics parameter collection that
        /// initialization, cancel and submit all read or change.
        /// </summary>
        private readonly PetClaimsCaptureService _petClaimsCaptureService;

        /// <summary>
        /// Set only in InitializeAsync from the "SelectedRisk" parameter; the call command reads
        /// its policy key and Submit forwards it to the next page.
        /// </summary>
        private RiskItem _selectedRisk;
        private ObservableCollection<string> _footerNotes;
        private string _excessPayable;
        private string _projectedOutBonus;
        private string _outBonusDate;
        private string _outBonusType;
        private string _claimAmount;
        private string _claimBalance;
        private string _numberClaims;
        private bool _haveOutBonus;
        /// <summary>
        /// This flag and the two benefit-type flags below are set by the benefit type switch in
        /// GetContent, at most one per load, and are never reset to false.
        /// </summary>
        private bool _isIllnessClaim;
        private bool _isNumberClaimsVisible;
        private bool _isClaimLessThanAvailable;
        private bool _isBenefitTypeVetal;
        private bool _isBenefitTypeGeneric;
        private bool _showClaimConvertedToIllness;

        public ObservableCollection<string> FooterNotes
        {
            get => _footerNotes;
            set => SetProperty(ref _footerNotes, value);
        }

        public string OutBonusDate
        {
            get => _outBonusDate;
            set => SetProperty(ref _outBonusDate, value);
        }
        
        public string ProjectedOutBonus
        {
            get => _projectedOutBonus;
            set => SetProperty(ref _projectedOutBonus, value);
        }

        public string OutBonusType
        {
            get => _outBonusType;
            set => SetProperty(ref _outBonusType, value);
        }

        public bool HaveOutBonus
        {
            get => _haveOutBonus;
            set => SetProperty(ref _haveOutBonus, value);
        }

        public string ExcessPayable
        {
            get => _excessPayable;
            set => SetProperty(ref _excessPayable, value);
        }

        public string ClaimAmount
        {
            get => _claimAmount;
            set => SetProperty(ref _claimAmount, value);
        }

        public string ClaimBalance
        {
            get => _claimBalance;
            set => SetProperty(ref _claimBalance, value);
        }

        public string NumberClaims
        {
            get => _numberClaims;
            set => SetProperty(ref _numberClaims, value);
        }

        public bool IsIllnessClaim
        {
            get => _isIllnessClaim;
            set => SetProperty(ref _isIllnessClaim, value);
        }

        public bool IsBenefitTypeVetal
        {
            get => _isBenefitTypeVetal;
            set => SetProperty(ref _isBenefitTypeVetal, value);
        }

        public bool IsBenefitTypeGeneric
        {
            get => _isBenefitTypeGeneric;
            set => SetProperty(ref _isBenefitTypeGeneric, value);
        }

        public bool IsNumberClaimsVisible
        {
            get => _isNumberClaimsVisible;
            set => SetProperty(ref _isNumberClaimsVisible, value);
        }

        /// <summary>
        /// Set true in GetContent when the benefit balance in rands is below the claim amount.
        /// </summary>
        public bool IsClaimLessThanAvailable
        {
            get => _isClaimLessThanAvailable;
            set => SetProperty(ref _isClaimLessThanAvailable, value);
        }

        public ICommand CancelCommand { get; }
        public ICommand SubmitCommand { get; }

        private ICommand _callCaltazo;

        public ICommand CallCaltazo
        {
            get => _callCaltazo;
            set => SetProperty(ref _callCaltazo, value);
        }

        public ICommand TooltipCommand { get; set; }

        public PetVetVisitSummaryViewModel(
            IPopupNavigation popupNavigation,
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            PetClaimsCaptureService petClaimsCaptureService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            CancelCommand = new AsyncCommand(OnCancel);
            SubmitCommand = new AsyncCommand(Submit);

            // Starting call command with the second argument fixed to false; InitializeAsync
            // replaces it once the selected risk is known.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
            TooltipCommand = new AsyncCommand(ShowToolTip);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                _selectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
            }

            // Assigned through the property setter so the change is raised and bound controls pick
            // up the risk-aware command.
            CallCaltazo =
                new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, _selectedRisk.PolicyKey.IsNamibianPolicy()));
            
            // The view event is logged before the summary loads, so it is sent even if loading
            // later throws.
            _analyticsService.TrackEvent("claim_summary_view", _petClaimsCaptureService.AnalyticsParameters);
            await GetContent();
        }

        private async Task GetContent()
        {
            await ShowLoading();

            var claimRequest = await _petClaimsCaptureService.GetClaimRequest();
            // The "F" format gives fixed-point with two decimals, so 1250 becomes "1250.00"; this
            // string is parsed back later for the balance comparison.
            ClaimAmount = claimRequest.Risks.First()?.Metadata.ClaimAmount.ToString("F");

            var isAdmitted = claimRequest.Risks.First().Metadata.OvernightAdmission;
            // Diagnosis codes are the keys of the first risk's diagnosis details.
            var diagnosisCodes = claimRequest.Risks.First()?.Metadata.DiagnosisDetails.Select(item => item.Key);

            // Only the first risk of the claim request is summarised; the flow code is fixed for
            // vet claims.
            var request = new ClaimSummaryRequest
            {
                RiskKey = claimRequest.Risks.First().RiskKey,
                ClaimNumber = claimRequest.ClaimNumber,
                DiagnosisCodes = diagnosisCodes.ToList(),
                FlowCode = "VET_CLAIM_FLOW",
                IsAdmittedFlag = isAdmitted
            };

            var summary = await _petClaimsCaptureService.GetSummaryScreenInformation(request);

            // The out-bonus section is flagged visible whenever an amount string comes back; an
            // empty or null amount leaves it as it was.
            if (!string.IsNullOrEmpty(summary.OutbonusAmount))
            {
                HaveOutBonus = true;
            }

            // Any benefit type other than these three leaves all three flags unchanged.
            switch (summary.BenefitType)
            {
                case "VETAL":
                    IsBenefitTypeVetal = true;
                    break;
                case "GENERIC":
                    IsBenefitTypeGeneric = true;
                    break;
                case "ILLCL":
                    IsIllnessClaim = true;
                    // The converted-to-illness notice applies only when an illness benefit comes
                    // back for a claim captured as a vet visit.
                    ShowClaimConvertedToIllness = _petClaimsCaptureService.GetClaimType() == "PET_VET_VISITS";
                    break;
            }

            OutBonusDate = summary.OutbonusDate;
            ProjectedOutBonus = summary.OutbonusAmount;
            OutBonusType = summary.OutbonusType;

            // Amounts arrive in cents: "12345" becomes 123.45 and shows as "R 123.45", while "50"
            // shows as "R .50" because "#.00" drops a leading zero. Text that does not parse is
            // shown unchanged.
            ExcessPayable = double.TryParse(summary.ExcessPayable, out var excessPayable) ? $"R {excessPayable / 100:#.00}" : summary.ExcessPayable;

            // Same cents-to-rands conversion without the "R" prefix; when parsing fails,
            // balanceAmount is 0 and the raw text is shown.
            ClaimBalance = double.TryParse(summary.BenefitBalance, out var balanceAmount) ? $"{balanceAmount / 100:#.00}" : summary.BenefitBalance;

            // Compares the parsed balance, converted to rands, with the displayed claim
            // amount. The flag is only ever set to true here, never reset.
            if (balanceAmount / 100 - Convert.ToDouble(ClaimAmount) < 0)
            {
                // Example: balance "50000" gives 500, claim "750.00" gives 500 − 750 = −250, so
                // the flag is set; with an unparsed balance of 0, any positive claim sets it.
                IsClaimLessThanAvailable = true;
            }

            // Only the exact text "N/A" keeps the count hidden; any other value, null included,
            // makes it visible.
            if (summary.BenefitCount != "N/A")
            {
                IsNumberClaimsVisible = true;
            }

            NumberClaims = summary.BenefitCount;
            // A fresh collection replaces the previous one, so notes from an earlier load are not
            // kept.
            FooterNotes = new ObservableCollection<string>();
            foreach (var footerNote in summary.FooterNotes)
            {
                FooterNotes.Add(footerNote);
            }

            await HideLoading();
        }

        /// <summary>
        /// Set only in the illness branch of GetContent.
        /// </summary>
        public bool ShowClaimConvertedToIllness
        {
            get => _showClaimConvertedToIllness;
            set => SetProperty(ref _showClaimConvertedToIllness, value);
        }


        private async Task OnCancel()
        {
            _petClaimsCaptureService.AnalyticsParameters.Remove("claimstatus");
            _analyticsService.TrackEvent("pet_claim_cancel", _petClaimsCaptureService.AnalyticsParameters);
            await _navigationService.NavigateAsync<PetVetVisitsCancelView>();
        }

        /// <summary>
        /// The finally block hides the loading indicator whether submitting or navigating succeeds
        /// or throws; an exception still propagates to the command.
        /// </summary>
        private async Task Submit()
        {
            await ShowLoading();
            try
            {
                // As in OnCancel, the status entry is removed before the submit event is logged.
                _petClaimsCaptureService.AnalyticsParameters.Remove("claimstatus");
                _analyticsService.TrackEvent("submit_flow_claim", _petClaimsCaptureService.AnalyticsParameters);
                await _petClaimsCaptureService.SubmitClaim();
                // The selected risk is passed on under the same "SelectedRisk" key that
                // InitializeAsync reads.
                await _navigationService.NavigateAsync<PetVisitsFinishedProgressTrackerView>(new NavigationParameters { { "SelectedRisk", _selectedRisk } });
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task ShowToolTip()
        {
            // Opens the tooltip page with fixed text only; none of the loaded summary values are
            // passed to it.
            await _navigationService.NavigateAsync<ToolTipView>(new NavigationParameters
            {
                {
                    "PageTitle", "Tooltip"
                },
                {
                    "Heading", "Current available claim amount"
                },
                {
                    "Message", "This is the total amount you have available for this claim. It takes into account your total annual claims limits and your per claim limit. Once you submit this claim, this amount will be reduced by the amount you are claiming for."
                },
                {
                    "Icon", Icons.Information
            },
                {
                    "IsUnicode", true
                }
            }, true);
        }
    }
}
