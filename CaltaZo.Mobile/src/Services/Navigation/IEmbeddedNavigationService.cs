/*
 * Produces the URL and cookies an embedded web view needs, both derived from its view model.
 */
using CaltaZo.Mobile.Features.EmbeddedView;
using System.Net;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Navigation
{
    public interface IEmbeddedNavigationService
    {
        Task<string> GetEmbeddedUrl(IEmbeddedWebViewViewModel viewModel);

        Task<CookieContainer> GetEmbeddedCookieContainer(IEmbeddedWebViewViewModel viewModel);
    }
}
