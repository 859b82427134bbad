/*
 * Refit interface for pet-policy endpoints: reading and updating one pet's details by policy and
 * risk key, reading and updating several pets at once, and getting upcoming collections. Refit
 * fills the {policyNumber} and {riskKey} placeholders from the arguments with the same names.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;
using Refit;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet;

public interface IPetInformationService
{
    [Get("/api/pet/v1.0/GetPetDetails?policyNumber={policyNumber}&riskKey={riskKey}")]
    Task<PetInformationResult> GetPetInformation(string policyNumber, string? riskKey);
    
    [Patch("/api/pet/v1.0/policies/{policyNumber}/petdetails/{riskKey}")]
    Task<UpdatePetDetailsResult> UpdatePetDetails(string policyNumber, string? riskKey, UpdatePetRequest request);
    
    /// <summary>
    /// Reading and updating several pets use the same path, told apart only by GET versus PATCH.
    /// </summary>
    [Get("/api/spet/v1.0/UpdatePetDetails")]
    Task<GetMultiplePetDetailsResponse> GetMultiplePetDetails();
    
    [Patch("/api/spet/v1.0/UpdatePetDetails")]
    Task<GetMultiplePetDetailsResponse> UpdateMultiplePets(MultiplePetUpdateRequest request);
    
    [Post("/api/pet/v1.0/GetPetUpcomingCollections")]
    Task<GetPetUpcomingCollectionResponse> GetUpcomingCollectionDetails(GetPetUpcomingCollectionRequest request);
}
