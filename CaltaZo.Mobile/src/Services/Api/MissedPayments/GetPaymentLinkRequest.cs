/*
 * Names the policy and source key used to request a payment link.
 */
namespace CaltaZo.Mobile.Services.Api.MissedPayments
{
    public class GetPaymentLinkRequest
    {
        public string PolicyNumber { get; set; }
        public string AcbSourceKey { get; set; }
    }
}
