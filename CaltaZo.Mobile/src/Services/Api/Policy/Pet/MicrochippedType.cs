/*
 * Pet microchip states with explicit codes 0 to 3. PetMicrochipped is 3.
 */
namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public enum MicrochippedType
    {
        PetV1AddMicrochipReminder = 0,
        PetV2AddMicrochipLater = 1,
        PetV2NoMicrochip = 2,
        PetMicrochipped = 3
    }
}
