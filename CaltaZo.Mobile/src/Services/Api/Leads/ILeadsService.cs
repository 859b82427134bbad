/*
 * Refit interface for lead submissions and change requests. Refit generates the implementation and
 * sends each argument as the request body to the attributed path, relative to the client's base
 * address.
 */
using Refit;
using System.Net.Http;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Refit;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public interface ILeadsService
    {
        [Post("/leads/referral")]
        Task<LeadsServiceResult> RequestReferral(RequestReferralRequest requestReferralRequest);

        [Post("/leads/quote")]
        Task<LeadsServiceResult> RequestQuote(RequestQuoteRequest requestQuoteRequest);

        [Post("/leads/amendment")]
        Task<LeadsServiceResult> RequestAmendment(RequestAmendmentRequest requestAmendmentRequest);

        [Post("/leads/claim")]
        Task<LeadsServiceResult> RequestClaim(RequestClaimRequest requestClaimRequest);

        /// <summary>
        /// This is the only GET in the interface, and it returns the change types. All the other
        /// methods post a request body.
        /// </summary>
        [Get("/leads/changes/types")]
        Task<GetChangeRequestTypesParameterMappedResult> GetChangeRequestTypes();

        [Post("/leads/changes/submit")]
        Task<LeadsServiceResult> RequestChange(RequestChangeRequest requestChangeRequest);
    }
}
