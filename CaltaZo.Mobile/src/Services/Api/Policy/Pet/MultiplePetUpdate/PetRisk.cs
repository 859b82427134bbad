/*
 * Describes one pet on a policy: its key, name, optional microchipped value and microchip number.
 * The microchip number must pass the AlphaNumeric validation attribute.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Validation;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate
{
    public class PetRisk: ValidationBase
    {
        [AlphaNumeric(ErrorMessage = "Microchip number must be alpha-numeric")]
        public string Microchip { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public MicrochippedType? Microchipped { get; set; }
    }
}
