/*
 * Fetches Panic Assist coverage areas by posting the caller's request to the coverage-location
 * endpoint and returning the deserialized result.
 */
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using Polly;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistCoverageAreasService : AuthenticatedHttpService, IPanicAssistCoverageAreasService
    {
        public PanicAssistCoverageAreasService(IAuthProvider authProvider) : base(authProvider)
        {
        }

        public async Task<CoverageAreasResult> GetCoverageAreas(CoverageAreaRequest request)
        {
            // The request is passed on without checks, so a null request reaches PostAsync as is.
            return await PostAsync<CoverageAreasResult>("panic-assist/coverage-location", request);
        }
    }
}
