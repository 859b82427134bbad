
/*
 * Navigation payload that BaseRiskDetailsViewModel unpacks into its display properties.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class RiskDetails
    {
        public string OTNumber { get; set; }

        public string RiskKey { get; set; }

        public string PaymentFrequency { get; set; }
    }
}
