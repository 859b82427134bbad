using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.Summary
{
    /// <summary>
    /// What the claim will pay out against. Amounts are in cents as text; BenefitCount is "N/A"
    /// when the benefit has no claim count; BenefitType is "VETAL", "GENERIC" or "ILLCL".
    /// </summary>
    public class ClaimSummaryInformation
    {
        public string BenefitType { get; set; }
        public string BenefitBalance { get; set; }
        public string BenefitCount { get; set; }
        public string ExcessPayable { get; set; }
        public string OutbonusAmount { get; set; }
        public string OutbonusDate { get; set; }
        public string OutbonusType { get; set; }
        public List<string> FooterNotes { get; set; }
    }
}
