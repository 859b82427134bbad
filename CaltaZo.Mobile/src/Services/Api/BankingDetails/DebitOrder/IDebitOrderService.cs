/*
 * Refit client for debit orders. It gets an optimal date, patches the date and posts for upcoming
 * collections, and that last call reuses a pet-policy response type.
 */
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder
{
    public interface IDebitOrderService
    {
        /// <summary>
        /// policyCode and policyProductKey fill the route placeholders by name, so renaming either
        /// parameter breaks the binding.
        /// </summary>
        [Get("/debit-order-date/optimal-date/{policyCode}/{policyProductKey}")]
        Task<OptimalDateResponse> GetOptimalDate(string policyCode, string policyProductKey);
        [Patch("/debit-order-date")]
        Task<UpdateDebitOrderDateResult> UpdateDebitOrderDate(UpdateBankingDetailRequest updateBankingDetailRequest);

        [Post("/riskstartdate/upcoming-collection")]
        Task<GetPetUpcomingCollectionResponse> GetUpcomingDebitOrders(UpcomingDebitOrdersRequests upcomingDebitOrdersRequests);
    }
}
