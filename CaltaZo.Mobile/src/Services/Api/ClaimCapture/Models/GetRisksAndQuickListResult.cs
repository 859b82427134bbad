using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models
{
    /// <summary>
    /// The client's risks that can be claimed on; PolicyDetailKey is "policy number/risk key".
    /// </summary>
    public class GetRisksAndQuickListResult
    {
        public List<ClaimableRisk> RiskList { get; set; }
    }

    public class ClaimableRisk
    {
        public string PolicyDetailKey { get; set; }
        public string RiskTitle { get; set; }
        public string RiskDescription { get; set; }
        public string RiskCode { get; set; }
        public string ProductCode { get; set; }
        public string SortOrderPriority { get; set; }
        public string ClaimSubType { get; set; }
        public string FlowCode { get; set; }
        public string RiskCategoryCause { get; set; }
    }
}
