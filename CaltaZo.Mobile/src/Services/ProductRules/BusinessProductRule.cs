/*
 * Display rule for business products: risk cards and drill-down are hidden, while contact person
 * and policy holder are shown. The remaining flags keep ProductRuleResult's defaults, so product
 * status stays hidden for every business product.
 */
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public class BusinessProductRule : IProductRule
    {
        public InsuranceType InsuranceType => InsuranceType.Business;

        public ProductRuleResult Evaluate(Product product)
        {
            return new ProductRuleResult
            {
                IsRiskCardsVisible = false,
                CanDrillDown = false,
                ShowContactPerson = true,
                ShowPolicyHolder = true
            };
        }
    }
}
