/*
 * Refit GET that puts flowCode into the route and returns a list of withdraw reasons.
 */
using CaltaZo.Mobile.Features.Client.Claims.DTO;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.CancelReasonsLookup
{
    public interface ICancelReasonsLookupService
    {
        [Get("/claims/cancel/reasons/lookup/{flowCode}")]
        Task<List<WithdrawReason>> GetCancelReasons(string flowCode);
    }
}
