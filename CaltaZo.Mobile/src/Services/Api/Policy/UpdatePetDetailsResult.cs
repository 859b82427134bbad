/*
 * Outcome of a pet details update: a microchip number, a numeric status, a message and a
 * reference.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public sealed class UpdatePetDetailsResult
    {
        public string MicrochipNumber { get; set; }
        public int ReturnStatus { get; set; }
        public string ReturnMessage { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
