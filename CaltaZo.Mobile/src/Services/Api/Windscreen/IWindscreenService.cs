/*
 * Fetches, asynchronously, the lookup lists used by windscreen claims.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Windscreen
{
    public interface IWindscreenService
    {
        Task<WindscreenLookupsResult> GetWindscreenLookupsAsync();
    }
}
