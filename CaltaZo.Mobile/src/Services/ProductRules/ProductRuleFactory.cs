/*
 * Picks the display rule for a product by its insurance type from a fixed three-entry map built
 * from the injected rules.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public class ProductRuleFactory : IProductRuleFactory
    {
        private readonly Dictionary<InsuranceType, IProductRule> _rules;

        public ProductRuleFactory(LifeProductRule lifeProductRule, BusinessProductRule businessProductRule,
            PersonalProductRule personalProductRule)
        {
            // The keys are set here rather than read from each rule's InsuranceType property, so
            // adding a rule also needs an entry in this map.
            _rules = new Dictionary<InsuranceType, IProductRule>
            {
                {InsuranceType.Life, lifeProductRule},
                {InsuranceType.Business, businessProductRule},
                {InsuranceType.Personal, personalProductRule}
            };
        }

        public ProductRuleResult Evaluate(Product product)
        {
            if (_rules.TryGetValue(product.InsuranceType, out IProductRule rule))
            {
                return rule.Evaluate(product);
            }

            // Any other insurance type gets the defaults: product card, drill-down, risk cards and
            // bonus shown, with status, contact person and policy holder hidden.
            return new ProductRuleResult();
        }
    }
}
