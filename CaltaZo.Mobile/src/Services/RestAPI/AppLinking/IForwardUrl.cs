/*
 * A Refit GET of a short URL path against the client's base address. It returns the raw response,
 * so the caller reads the status and headers itself.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace CaltaZo.Mobile.Services.RestAPI.AppLinking
{
    public interface IForwardUrl
    {
        [Get("/{shortUrl}")]
        Task<HttpResponseMessage> GetForwardingUrl(string shortUrl);
    }
}
