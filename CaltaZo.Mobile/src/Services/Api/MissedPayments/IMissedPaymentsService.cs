/*
 * Refit client that checks for missed payments and fetches a payment link. The missed-payments
 * request is typed as object, so any argument compiles.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.MissedPayments
{
    public interface IMissedPaymentsService
    {
        [Post("/payments/missed")]
        Task<CheckMissedPaymentsResult> GetMissedPayments(object request);

        [Post("/payments/link")]
        Task<GetPaymentLinkResult> GetPaymentLink(GetPaymentLinkRequest request);
    }
}
