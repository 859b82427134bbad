/*
 * Carries a pet's microchip number and name. Both are get-only and are set only by the
 * constructor.
 */
namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public class UpdatePetRequest
    {
        public UpdatePetRequest(string microchipNumber, string petName)
        {
            MicrochipNumber = microchipNumber;
            PetName = petName;
        }

        public string MicrochipNumber { get; }

        public string PetName { get; }
    }
}
