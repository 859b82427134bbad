/*
 * Claim-capture facade that returns risks with a quick list, cause codes for an array of risk keys
 * with an optional riskCode, and a single risk by key.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces
{
    public interface IClaimCaptureService
    {
        Task<GetRisksAndQuickListResult> GetRisksAndQuickList();
        Task<GetCauseCodesResponse> GetCauseCodesForRisk(string[] riskKeys, string riskCode = "");
        Task<RiskItem> GetRisk(string riskKey);
    }
}
