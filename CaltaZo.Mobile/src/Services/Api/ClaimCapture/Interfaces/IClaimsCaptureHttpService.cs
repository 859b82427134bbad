/*
 * Refit client for claim capture. The cause-code call sends an api-version 2.0 header, and because
 * its route has no placeholders, policyDetailKey and riskCode go as query parameters.
 */
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces
{
    public interface IClaimsCaptureHttpService
    {
        [Get("/claimcapture/getrisksandquicklist")]
        Task<GetRisksAndQuickListResult> GetRisksAndQuickList();

        [Headers("api-version: 2.0")]
        [Get("/claimcapture/causecodes")]
        Task<GetCauseCodesResponse> GetCauseCodes(string[] policyDetailKey, string riskCode);
    }
}
