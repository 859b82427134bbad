/*
 * Carries the list of pets to update in one request.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;

public class MultiplePetUpdateRequest
{
    public List<PetRisk> Pets { get; set; }
}
