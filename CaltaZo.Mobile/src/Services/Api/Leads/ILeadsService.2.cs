/*
 * Refit client for leads. The referral, quote, amendment, claim and change requests each post a
 * [Body] object and return LeadsServiceResult, and one GET lists the change request types.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public interface ILeadsService
    {
        [Post("/leads/referral/")]
        Task<LeadsServiceResult> RequestReferral([Body] RequestReferralRequest requestReferralRequest);

        [Post("/leads/quote/")]
        Task<LeadsServiceResult> RequestQuote([Body] RequestQuoteRequest requestQuoteRequest);

        [Post("/leads/amendment/")]
        Task<LeadsServiceResult> RequestAmendment([Body] RequestAmendmentRequest requestAmendmentRequest);

        [Post("/leads/claim/")]
        Task<LeadsServiceResult> RequestClaim([Body] RequestClaimRequest requestClaimRequest);

        /// <summary>
        /// This is the only method in the interface that adds the api-version 2.0 header.
        /// </summary>
        [Get("/changerequest/types/")]
        [Headers("api-version: 2.0")]
        Task<GetChangeRequestTypesParameterMappedResult> GetChangeRequestTypes();

        [Post("/changerequest/submit/")]
        Task<LeadsServiceResult> RequestChange([Body] RequestChangeRequest requestChangeRequest);
    }
}
