using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.DynamicFlow;
using Newtonsoft.Json;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    /// <summary>
    /// Starts a claim: the user's claimable risks to pick from (one or more), and a quick list of
    /// the popular claims (geyser, windscreen, vehicle accident) their risks allow. Each claim goes
    /// to its own capture: the native vehicle accident and vet visit pages, else a dynamic flow.
    /// </summary>
    public class SelectClaimViewModel : BaseViewModel, IInitializeAsync
    {
        /// <summary>
        /// The popular claims, in the order the quick list shows them.
        /// </summary>
        private static readonly (string FlowCode, ItemBlockType Type, string Text)[] s_quickListClaims =
        {
            (ClaimFlowCode.Geyser, ItemBlockType.Geyser, "Burst geyser"),
            (ClaimFlowCode.Windscreen, ItemBlockType.Windscreen, "Windscreen"),
            (ClaimFlowCode.VehicleAccident, ItemBlockType.VehicleAccident, "Vehicle accident")
        };

        private readonly INavigationService _navigationService;
        private readonly IClaimCaptureService _claimCaptureService;
        private readonly IAnalyticsService _analyticsService;
        private List<SelectableBlockViewModel> _riskItems = new List<SelectableBlockViewModel>();
        private List<ClaimCardViewModel> _quickListItems = new List<ClaimCardViewModel>();
        private bool _continueButtonEnabled;

        public SelectClaimViewModel(INavigationService navigationService, IClaimCaptureService claimCaptureService,
            IAnalyticsService analyticsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _claimCaptureService = claimCaptureService;
            _analyticsService = analyticsService;

            ContinueCommand = new AsyncCommand(parameter => Continue(parameter is bool callMe && callMe));
        }

        public ICommand ContinueCommand { get; }

        public List<SelectableBlockViewModel> RiskItems
        {
            get => _riskItems;
            set => SetProperty(ref _riskItems, value);
        }

        public List<ClaimCardViewModel> QuickListItems
        {
            get => _quickListItems;
            set
            {
                SetProperty(ref _quickListItems, value);
                RaisePropertyChanged(nameof(ShouldShowQuickList));
            }
        }

        public bool ShouldShowQuickList => QuickListItems.Any();

        public bool ContinueButtonEnabled
        {
            get => _continueButtonEnabled;
            set => SetProperty(ref _continueButtonEnabled, value);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Select Claim View", "Claim");

            try
            {
                await ShowLoading("Loading...");
                var risks = (await _claimCaptureService.GetRisksAndQuickList())?.RiskList ?? new List<ClaimableRisk>();
                SetRisks(risks);
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Claim Types Error", "Your request could not be completed. Please try again.");
                return;
            }

            await HideLoading();
        }

        /// <summary>
        /// Lists the risks by their sort priority (a blank one last) and offers each popular claim
        /// that at least one risk can be claimed under.
        /// </summary>
        public void SetRisks(IList<ClaimableRisk> risks)
        {
            RiskItems = risks
                .Select(risk => new SelectableBlockViewModel
                {
                    Text = risk.RiskTitle,
                    Description = risk.RiskDescription,
                    RiskCode = risk.RiskCode,
                    RiskTitle = risk.RiskTitle,
                    ProductCode = risk.ProductCode,
                    ClaimSubType = risk.ClaimSubType,
                    PolicyKey = risk.PolicyDetailKey,
                    FlowCode = risk.FlowCode,
                    RiskCategoryCause = risk.RiskCategoryCause,
                    Type = ClaimableTypeLookups.GetItemBlockTypeForRisk(risk.RiskCode),
                    Order = int.TryParse(risk.SortOrderPriority, out var order) ? order : 999,
                    RefreshCollectionCommand = new Xamarin.Forms.Command(UpdateContinueButton)
                })
                .OrderBy(item => item.Order)
                .ToList();

            QuickListItems = s_quickListClaims
                .Where(claim => RiskItems.Any(item => item.FlowCode == claim.FlowCode))
                .Select((claim, index) => new ClaimCardViewModel
                {
                    Type = claim.Type,
                    Text = claim.Text,
                    Order = index,
                    TappedCommand = new AsyncCommand(() => StartClaim(claim.FlowCode,
                        RiskItems.Where(item => item.FlowCode == claim.FlowCode).ToList()))
                })
                .ToList();

            UpdateContinueButton();
        }

        private void UpdateContinueButton()
        {
            ContinueButtonEnabled = RiskItems.Any(item => item.Selected);
        }

        /// <summary>
        /// "Please call me" (no matching item) opens the claim flow without a risk; otherwise the
        /// selected risks go to the capture of their claim type. Risks of different types are
        /// claimed together in the generic claim flow.
        /// </summary>
        private async Task Continue(bool noMatchingItem)
        {
            if (noMatchingItem)
            {
                _analyticsService.TrackEvent("submit_claim_no_risk");
                await StartFlow(new List<SelectableBlockViewModel>(), FlowTypeHelper.NoRiskClaimFlow);
                return;
            }

            var selected = RiskItems.Where(item => item.Selected).ToList();
            if (!selected.Any())
            {
                return;
            }

            var flowCodes = selected.Select(item => item.FlowCode).Distinct().ToList();
            await StartClaim(flowCodes.Count == 1 ? flowCodes[0] : ClaimFlowCode.Generic, selected);
        }

        private async Task StartClaim(string flowCode, List<SelectableBlockViewModel> risks)
        {
            var risk = risks.First();
            _analyticsService.TrackEvent("submit_claim_type", new Dictionary<string, object>
            {
                { "feature", "claim" },
                { "flowname", flowCode },
                { "risk_code", risk.RiskCode },
                { "risk_key", risk.PolicyKey }
            });

            var riskItem = ToRiskItem(risk);
            switch (flowCode)
            {
                case ClaimFlowCode.VehicleAccident:
                    await _navigationService.NavigateAsync<VehicleIncidentProgressTrackerView>(new NavigationParameters
                    {
                        { "ProgressTrackerParameters", "Step 1" },
                        { "SelectedRisk", riskItem },
                        { "ClaimType", "ACC" }
                    });
                    break;
                case ClaimFlowCode.PetVetVisit:
                    var causeCodes = await _claimCaptureService.GetCauseCodesForRisk(new[] { risk.PolicyKey }, risk.RiskCode);
                    await _navigationService.NavigateAsync<VetVisitProgressView>(new NavigationParameters
                    {
                        { "SelectedRisk", riskItem },
                        { "CauseCode", causeCodes?.CauseCodes?.FirstOrDefault()?.Code },
                        { "SetupCode", risk.ClaimSubType }
                    });
                    break;
                default:
                    await StartFlow(risks, GetFlowType(flowCode));
                    break;
            }
        }

        /// <summary>
        /// The dynamic flow that captures a claim of the given flow code; a code with no flow of
        /// its own uses the generic claim flow.
        /// </summary>
        public static FlowType GetFlowType(string flowCode)
        {
            switch (flowCode)
            {
                case ClaimFlowCode.Geyser:
                case ClaimFlowCode.GeyserRescue:
                    return FlowTypeHelper.Geyser;
                case ClaimFlowCode.Windscreen:
                    return FlowTypeHelper.WindscreenClaim;
                case ClaimFlowCode.WeatherVehicles:
                    return FlowTypeHelper.WeatherVehicleClaimCapture;
                case ClaimFlowCode.WeatherBuildings:
                    return FlowTypeHelper.WeatherBuildClaimCapture;
                case ClaimFlowCode.PetRoutineCare:
                    return FlowTypeHelper.PetRoutineCareClaimCapture;
                case ClaimFlowCode.Message:
                    return FlowTypeHelper.GenericClaimCreateMessage;
                default:
                    return FlowTypeHelper.GenericClaimIntroCapture;
            }
        }

        private async Task StartFlow(List<SelectableBlockViewModel> risks, FlowType flowType)
        {
            var flowTypes = new List<FlowType> { flowType };
            // The generic intro hands over to the generic claim capture.
            if (flowType.FlowName == FlowTypeHelper.GenericClaimIntroCapture.FlowName)
            {
                flowTypes.Add(FlowTypeHelper.GenericClaimCapture);
            }

            await _navigationService.NavigateAsync<ChatView>(new NavigationParameters
            {
                {
                    nameof(ChatViewParameters), new ChatViewParameters
                    {
                        FlowTypes = flowTypes,
                        FlowTitle = "Submit a claim",
                        ButtonText = flowType.DisplayText,
                        Heading = "Hello",
                        SubHeading = "I'll help you submit your claim.",
                        MetaData = JsonConvert.SerializeObject(risks.Select(ToRiskItem).ToList())
                    }
                }
            });
        }

        private static RiskItem ToRiskItem(SelectableBlockViewModel item)
        {
            return new RiskItem(item.Order, item.RiskTitle, item.RiskCode, item.PolicyKey, item.ProductCode,
                item.Description, item.ClaimSubType, item.FlowCode, item.RiskCategoryCause);
        }
    }
}
