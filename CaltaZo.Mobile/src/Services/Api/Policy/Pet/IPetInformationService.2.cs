/*
 * Refit client for pet risks. It reads one pet, updates its microchip, reads or updates microchips
 * for several pets, and gets upcoming collection details.
 */
using CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public interface IPetInformationService
    {
        /// <summary>
        /// Uses the same /policy/risk route as IRiskInformationService but without its api-version
        /// 2.0 header.
        /// </summary>
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<PetInformationResult> GetPetInformation(string policyNumber, string riskKey);

        /// <summary>
        /// policyNumber and riskKey fill the route, and the request is sent as the body.
        /// </summary>
        [Post("/pets/{policyNumber}/{riskKey}/microchip")]
        Task<UpdatePetDetailsResult> UpdatePetDetails(string policyNumber, string riskKey, [Body] UpdatePetRequest request);

        [Get("/pets/get-microchips")]
        Task<GetMultiplePetDetailsResponse> GetMultiplePetDetails();

        [Post("/pets/update-microchips")]
        Task<GetMultiplePetDetailsResponse> UpdateMultiplePets([Body] MultiplePetUpdateRequest request);

        [Post("/pet/upcoming-collection")]
        Task<GetPetUpcomingCollectionResponse> GetUpcomingCollectionDetails([Body] GetPetUpcomingCollectionRequest request);
    }
}
