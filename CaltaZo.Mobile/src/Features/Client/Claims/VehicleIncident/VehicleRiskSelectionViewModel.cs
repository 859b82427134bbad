/*
 * Loads the user's risks from the claim capture service, keeps only those that the lookups class
 * as vehicle risks, and shows each one as a selectable block. Tapping a block logs an analytics
 * event, then opens the vehicle incident progress tracker with that risk and the claim type "ACC".
 * Cancel goes back one page. Risks stays null until InitializeAsync has finished.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleRiskSelectionViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly IClaimCaptureService _claimCaptureService;
        private readonly IAnalyticsService _analyticsService;

        public VehicleRiskSelectionViewModel(INavigationService navigationService, IClaimCaptureService claimCaptureService, IAnalyticsService analyticsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _claimCaptureService = claimCaptureService;
            _analyticsService = analyticsService;
        }

        private List<SelectableBlockViewModel> _risks;
        public List<SelectableBlockViewModel> Risks
        {
            get => _risks;
            set => SetProperty(ref _risks, value);
        }

        /// <summary>
        /// A new command is built each time this property is read.
        /// </summary>
        public AsyncCommand CancelCommand => new AsyncCommand(Cancel);

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            var quickListResult = await _claimCaptureService.GetRisksAndQuickList();

            // Each block's RefreshCollectionCommand calls ItemSelected, so the tap handler gets
            // the block itself. A blank SortOrderPriority becomes 999 (so "" gives 999 and "3"
            // gives 3), and int.Parse throws on any other non-numeric text. The list keeps the
            // service's order and is not sorted here.
            Risks = quickListResult.RiskList.Where(x => ClaimableTypeLookups.IsVehicleRisk(x.RiskCode))
                .Select(r => new SelectableBlockViewModel
                {
                    Text = r.RiskTitle,
                    RiskCode = r.RiskCode,
                    RiskTitle = r.RiskTitle,
                    ProductCode = r.ProductCode,
                    ClaimSubType = r.ClaimSubType,
                    PolicyKey = r.PolicyDetailKey,
                    Description = r.RiskDescription,
                    FlowCode = r.FlowCode,
                    RefreshCollectionCommand = new AsyncCommand<SelectableBlockViewModel>(ItemSelected),
                    Type = ClaimableTypeLookups.GetItemBlockTypeForRisk(r.RiskCode),
                    Order = string.IsNullOrWhiteSpace(r.SortOrderPriority) ? 999 : int.Parse(r.SortOrderPriority)
                }).ToList();
        }

        private async Task ItemSelected(SelectableBlockViewModel item)
        {
            // Clears the block's selected state before this page is left.
            item.Selected = false;

            // The policy number is the first part of the split PolicyKey. Cause and type are both
            // fixed to "ACC".
            _analyticsService.TrackEvent("submit_claim_cause", new Dictionary<string, object>
            {
                {"feature", "claim"},
                {"risk_code", item.RiskCode},
                {"risk_key", item.PolicyKey},
                {"policy_number", PolicyNumberHelper.SplitPolicyNumberAndRiskKey(item.PolicyKey).Item1},
                {"cause_code", "ACC"},
                {"type", "ACC"},
                {"flowname", item.FlowCode},
            });

            // RiskCategoryCause is not set when the blocks are built, so it passes on whatever
            // value the block already holds.
            var riskItem = new RiskItem(item.Order, item.RiskTitle, item.RiskCode, item.PolicyKey, item.ProductCode, item.Description, item.ClaimSubType, item.FlowCode, item.RiskCategoryCause);
            var navigationParams = new NavigationParameters
            {
                {"ProgressTrackerParameters", "Step 1"},
                {"SelectedRisk", riskItem},
                {"ClaimType", "ACC"}
            };

            // The tracker receives the risk under "SelectedRisk", together with the starting step
            // and the claim type.
            await _navigationService.NavigateAsync<VehicleIncidentProgressTrackerView>(navigationParams);
        }

        private async Task Cancel()
        {
            await _navigationService.GoBackAsync();
        }
    }
}
