/*
 * Refit call that resolves a short link and returns the raw HTTP response.
 */
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.RestAPI.AppLinking
{
    public interface IForwardUrl
    {
        [Get("/{shortUrl}")]
        Task<HttpResponseMessage> GetForwardingUrl(string shortUrl);
    }
}
