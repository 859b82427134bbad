/*
 * Contract for fetching panic-assist coverage areas: a CoverageAreaRequest goes in and a
 * CoverageAreasResult comes back asynchronously.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistCoverageAreasService
    {
        Task<CoverageAreasResult> GetCoverageAreas(CoverageAreaRequest request);
    }
}
