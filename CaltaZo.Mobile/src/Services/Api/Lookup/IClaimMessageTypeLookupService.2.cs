/*
 * Refit GET with no parameters that returns the claim message types.
 */
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface IClaimMessageTypeLookupService
    {
        [Get("/claimcapture/lookups/messagetype")]
        Task<MessageTypes> GetMessageTypes();
    }
}
