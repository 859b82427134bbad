/*
 * Holds the reply for several pets: a client ID, the pet list in Risk, an integer return status, a
 * message and a reference number.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;

public class GetMultiplePetDetailsResponse
{
    public string ClientId { get; set; }
    public List<PetRisk> Risk { get; set; }
    public int ReturnStatus { get; set; }
    public string ReturnMessage { get; set; }
    public string ReferenceNumber { get; set; }
}
