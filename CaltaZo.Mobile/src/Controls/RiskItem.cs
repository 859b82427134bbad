/*
 * Holds one risk's details, fixed through the constructor, and turns a few of them into a short
 * analytics label.
 */
namespace CaltaZo.Mobile.Controls
{
    public class RiskItem
    {
        public int Order { get; }
        public string Title { get; }
        public string RiskCode { get; }
        public string PolicyKey { get; }
        public string ProductCode { get; }
        public string Description { get; }
        public string ClaimSubType { get; }
        public string FlowCode { get; }
        public string RiskCategoryCause { get; }

        public RiskItem(int order, string title, string riskCode, string policyKey, string productCode, string description, string claimSubType, string flowCode, string riskCategoryCause)
        {
            Order = order;
            Title = title;
            RiskCode = riskCode;
            PolicyKey = policyKey;
            ProductCode = productCode;
            Description = description;
            ClaimSubType = claimSubType;
            FlowCode = flowCode;
            RiskCategoryCause = riskCategoryCause;
        }

        /// <summary>
        /// Uses RiskCode when it has non-blank text, otherwise ProductCode, then appends PolicyKey
        /// after a colon; a blank RiskCode with ProductCode P1 and key K9 gives P1:K9.
        /// </summary>
        public string GetAnalyticsValue()
        {
            return $"{(!string.IsNullOrWhiteSpace(RiskCode) ? RiskCode : ProductCode)}:{PolicyKey}";
        }
    }
}
