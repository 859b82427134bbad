/*
 * A rule for one insurance type that evaluates a policy product into a result.
 */
using CaltaZo.Mobile.Features.Client.Dashboard;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public interface IProductRule
    {
        InsuranceType InsuranceType { get; }
        ProductRuleResult Evaluate(Api.Policy.Product product);
    }
}
