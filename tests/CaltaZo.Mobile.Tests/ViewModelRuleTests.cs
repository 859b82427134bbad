using System.Collections.Generic;
using System.Linq;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.Dashboard.Widgets;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.DynamicFlow;
using CaltaZo.Mobile.Services.ProductRules;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // Rules the view models written for the missing pages add.
    public class ViewModelRuleTests
    {
        private static ClaimableRisk Risk(string key, string riskCode, string flowCode, string order = "1") =>
            new ClaimableRisk { PolicyDetailKey = key, RiskTitle = key, RiskCode = riskCode, FlowCode = flowCode, SortOrderPriority = order };

        [Fact]
        public void SelectClaimOffersThePopularClaimsTheUsersRisksAllowAndContinuesOnlyWithARiskChosen()
        {
            var viewModel = new SelectClaimViewModel(null, null, null, null);

            viewModel.SetRisks(new List<ClaimableRisk>
            {
                Risk("OT1/2", "BUI", ClaimFlowCode.Geyser, "2"),
                Risk("OT1/1", "MOT", ClaimFlowCode.VehicleAccident, ""),
                Risk("OT1/3", "MOT", ClaimFlowCode.Windscreen, "1")
            });

            Assert.Equal(new[] { ItemBlockType.Geyser, ItemBlockType.Windscreen, ItemBlockType.VehicleAccident },
                viewModel.QuickListItems.Select(item => item.Type));
            Assert.True(viewModel.ShouldShowQuickList);
            // A blank sort priority goes last.
            Assert.Equal(new[] { "OT1/3", "OT1/2", "OT1/1" }, viewModel.RiskItems.Select(item => item.PolicyKey));

            Assert.False(viewModel.ContinueButtonEnabled);
            viewModel.RiskItems[0].TappedCommand.Execute(null);
            Assert.True(viewModel.ContinueButtonEnabled);

            viewModel.SetRisks(new List<ClaimableRisk> { Risk("OT1/9", "PET", ClaimFlowCode.PetRoutineCare) });
            Assert.False(viewModel.ShouldShowQuickList);
            Assert.Equal(FlowTypeHelper.PetRoutineCareClaimCapture.FlowName, SelectClaimViewModel.GetFlowType(ClaimFlowCode.PetRoutineCare).FlowName);
            Assert.Equal(FlowTypeHelper.GenericClaimIntroCapture.FlowName, SelectClaimViewModel.GetFlowType(ClaimFlowCode.Generic).FlowName);
        }

        [Fact]
        public void DashboardProductCardShowsWhatTheProductsRuleAllows()
        {
            var rules = new ProductRuleFactory(new LifeProductRule(), new BusinessProductRule(), new PersonalProductRule());
            var business = new Product { ProductKey = "BU1", InsuranceType = InsuranceType.Business, OutBonusAmount = 100m, PolicyHolder = "Acme", ContactPerson = "Jo" };
            var life = new Product { ProductKey = "LI1", InsuranceType = InsuranceType.Life, OutBonusAmount = 100m, NextCollectionDay = 25, NextCollectionMonth = "May" };

            var businessCard = new ProductCardViewModel("OT42", business, rules.Evaluate(business), new List<RiskViewModel>(), null);
            var lifeCard = new ProductCardViewModel("OT43", life, rules.Evaluate(life), new List<RiskViewModel>(), null);

            Assert.Equal("OT42", businessCard.PolicyNumber);
            Assert.True(businessCard.ShowContactDetailsOrPolicyHolder);
            Assert.True(businessCard.HasOutBonus);
            Assert.False(businessCard.ShowRisks);
            Assert.False(lifeCard.HasOutBonus);
            Assert.False(lifeCard.ShowContactDetailsOrPolicyHolder);
            Assert.Equal("25 May", lifeCard.NextCollectionDay);
        }

        [Fact]
        public void ClaimContactPersonAsksOnlyForTheChosenContactsDetails()
        {
            var viewModel = new VehicleIncidentContactPersonViewModel(null, null, null);

            Assert.False(viewModel.ValidateProperties());
            viewModel.SomeoneElseCommand.Execute(null);
            Assert.False(viewModel.ValidateProperties());
            Assert.False(string.IsNullOrEmpty(viewModel.Errors[nameof(viewModel.OtherFirstName)]));

            viewModel.OtherFirstName = "Thandi";
            viewModel.OtherLastName = "Nkosi";
            viewModel.OtherContactNumber = "0821234567";
            Assert.True(viewModel.ValidateProperties());
        }
    }
}
