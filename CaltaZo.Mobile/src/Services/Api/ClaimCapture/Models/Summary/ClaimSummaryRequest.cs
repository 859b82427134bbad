using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.Summary
{
    public class ClaimSummaryRequest
    {
        public string ClaimNumber { get; set; }
        public string RiskKey { get; set; }
        public string FlowCode { get; set; }
        public List<string> DiagnosisCodes { get; set; }
        public bool IsAdmittedFlag { get; set; }
    }
}
