/*
 * Refit POSTs for pet claims. SubmitClaim sends a vet-visit claim request and returns the submit
 * result, and GetClaimSummaryInformation posts a summary request and returns the summary.
 */
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.Summary;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces
{
    public interface IPetClaimsCaptureHttpService
    {
        [Post("/claims/pet-vet-visit/submit")]
        Task<ClaimResultSubmitResponse> SubmitClaim(PetVetVisitClaimRequest claimRequest);

        [Post("/claims/summary")]
        Task<ClaimSummaryInformation> GetClaimSummaryInformation(ClaimSummaryRequest claimSummaryRequest);
    }
}
