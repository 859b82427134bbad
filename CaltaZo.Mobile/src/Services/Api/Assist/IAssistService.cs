/*
 * Refit builds the HTTP client from this interface: the pointsman and rescue requests are sent as
 * POST bodies, and the assist tiles are fetched with a GET.
 */
using CaltaZo.Mobile.Services.Api.Assist.Requests;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist
{
    public interface IAssistService
    {
        [Post("/pointsman/request")]
        Task<PointsmanRequestResult> RequestPointsmanAsync(PointsmanRequest pointsmanRequest);

        [Post("/rescue/request")]
        Task<RescueRequestResult> SubmitRescueRequestAsync(RescueRequest request);

        [Get("/helpatout/tiles")]
        Task<GetAssistTilesResponse> GetAssistTiles();
    }
}
