/*
 * Wraps the claim-capture HTTP service. It keeps the first risks-and-quick-list response in memory
 * for this instance's lifetime, and passes cause-code lookups straight through. GetRisk reads that
 * cached list, fetching it first if needed, and turns one entry into a RiskItem.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using System.Linq;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture
{
    public class ClaimCaptureService : IClaimCaptureService
    {
        private readonly IClaimsCaptureHttpService _claimsCaptureHttpService;
        private GetRisksAndQuickListResult _risksAndQuickListResult;

        public ClaimCaptureService(IClaimsCaptureHttpService claimsCaptureHttpService)
        {

            _claimsCaptureHttpService = claimsCaptureHttpService;


        }
        public async Task<GetRisksAndQuickListResult> GetRisksAndQuickList()
        {
            var result = _risksAndQuickListResult;
            // Only a non-null result is cached, so a fetch that returns null is retried on the
            // next call. Overlapping first calls may each fetch.
            if (result == null)
            {
                result = await _claimsCaptureHttpService.GetRisksAndQuickList();
                _risksAndQuickListResult = result;
            }

            return result;

        }

        public Task<GetCauseCodesResponse> GetCauseCodesForRisk(string[] riskKeys, string riskCode = "")
        {
            return _claimsCaptureHttpService.GetCauseCodes(riskKeys, riskCode);
        }

        public async Task<RiskItem> GetRisk(string riskKey)
        {
            var risksResult = await GetRisksAndQuickList();
            // Matching is an ordinal, case-sensitive comparison, and the first risk with that
            // PolicyDetailKey wins.
            var riskResult = risksResult.RiskList.FirstOrDefault(x => x.PolicyDetailKey.Equals(riskKey));
            return new RiskItem(int.Parse(riskResult.SortOrderPriority), riskResult.RiskTitle, riskResult.RiskCode, riskResult.PolicyDetailKey, riskResult.ProductCode, riskResult.RiskDescription, riskResult.ClaimSubType, riskResult.FlowCode, riskResult.RiskCategoryCause);

        }

    }
}
