/*
 * Display rule for life products: no drill-down and no bonus. Product status is shown only when
 * the funeral lookup matches the product key, and the risk cards and product card keep their
 * visible defaults.
 */
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public class LifeProductRule : IProductRule
    {
        public InsuranceType InsuranceType => InsuranceType.Life;

        public ProductRuleResult Evaluate(Product product)
        {
            return new ProductRuleResult
            {
                CanDrillDown = false,
                DisplayBonus = false,
                ShowProductStatus = ClaimableTypeLookups.IsFuneralProduct(product.ProductKey)
            };
        }
    }
}
