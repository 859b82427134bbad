/*
 * Fetches panic-assistance client settings asynchronously through a single method.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistService
    {
        Task<PanicAssistanceClientSettings> GetClientSettings();
    }
}
