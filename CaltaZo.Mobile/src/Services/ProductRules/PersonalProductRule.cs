/*
 * Display rule for personal products that changes only product status, which is shown when the
 * funeral lookup matches the product key. Every other flag keeps ProductRuleResult's defaults.
 */
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public class PersonalProductRule : IProductRule
    {
        public InsuranceType InsuranceType => InsuranceType.Personal;

        public ProductRuleResult Evaluate(Product product)
        {
            return new ProductRuleResult
            {
                ShowProductStatus = ClaimableTypeLookups.IsFuneralProduct(product.ProductKey)
            };
        }
    }
}
