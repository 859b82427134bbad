/*
 * Refit interface that fetches claim message types with one GET; the result comes wrapped in the
 * MessageTypes holder.
 */
using Refit;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using System.Net.Http;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Refit;
using System.Linq;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface IClaimMessageTypeLookupService
    {
        [Get("/messagetypes")]
        Task<MessageTypes> GetMessageTypes();
    }
}
