/*
 * Evaluates a policy product and returns a product rule result.
 */
namespace CaltaZo.Mobile.Services.ProductRules
{
    public interface IProductRuleFactory
    {
        ProductRuleResult Evaluate(Api.Policy.Product product);
    }
}
