/*
 * Holds a client ID and an array of pet risks.
 */
namespace CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;
public class MultiplePetUpdateResponse
{
    public string ClientId { get; set; }
    public PetRisk[]  Risk { get; set; }
}
