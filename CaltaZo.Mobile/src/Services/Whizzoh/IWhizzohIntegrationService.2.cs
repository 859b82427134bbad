/*
 * Refit client that fetches the service provider URL for the Whizzoh integration.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.DeviceLinking;
using CaltaZo.Mobile.Services.Telematics;
using Refit;

namespace CaltaZo.Mobile.Services.Whizzoh
{
    public interface IWhizzohIntegrationService
    {
        [Get("/serviceProvider/url")]
        Task<GetWhizzohUrlResponse> GetWhizzohURL();
    }
}
