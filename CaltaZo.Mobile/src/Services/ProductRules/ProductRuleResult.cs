/*
 * Display flags for a product card. The four visibility and navigation flags start true and the
 * three Show flags start false, so each rule sets only what differs.
 */
using CaltaZo.Mobile.Features.Client.Dashboard.Widgets;

namespace CaltaZo.Mobile.Services.ProductRules
{
    public class ProductRuleResult
    {
        public bool ShowProductStatus { get; set; }
        public bool ShowContactPerson { get; set; }
        public bool ShowPolicyHolder { get; set; }
        public bool IsProductCardVisible { get; set; } = true;
        public bool CanDrillDown { get; set; } = true;
        public bool IsRiskCardsVisible { get; set; } = true;
        public bool DisplayBonus { get; set; } = true;
    }
}
