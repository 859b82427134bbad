/*
 * Refit client for the pet claim lookups: the diseases for a claim cause category, and the
 * surgeries.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Database;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Services.Whizzoh;
using CaltaZo.Mobile.Services.Wellness;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.VetVisits
{
    public interface IVetVisitsLookupService
    {
        [Get("/claims/pet/diseases/lookup/{claimCauseCategory}")]
        Task<List<VetVisitLookupItem>> GetPetDiseasesLookup(string claimCauseCategory);

        /// <summary>
        /// The category is not in this route, so Refit sends it as a query string value instead of
        /// a path segment.
        /// </summary>
        [Get("/claims/pet/surgeries/lookup/")]
        Task<List<ClaimCapture.Models.PetClaims.Surgery>> GetPetSurgeriesLookup(string claimCauseCategory);
    }
}
