/*
 * Declares the pet claim lookup calls. Both methods hit the same endpoint and query, differing
 * only in the type the response is read into. Refit fills the placeholder from the parameter of
 * the same name.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using Refit;

namespace CaltaZo.Mobile.Services.Api.VetVisits;

[Headers("x-outid-secure-key: ClaimCaptureApi", "content-Type: application/json-patch+json", "Accept-Encoding: gzip, deflate")]
public interface IVetVisitsLookupService
{
    [Get("/claims/petClaims/lookups?claimCauseCategory={claimCauseCategory}")]
    Task<List<VetVisitLookupItem>> GetPetDiseasesLookup(string claimCauseCategory);

    [Get("/claims/petClaims/lookups?claimCauseCategory={claimCauseCategory}")]
    Task<List<Surgery>> GetPetSurgeriesLookup(string claimCauseCategory);
}
