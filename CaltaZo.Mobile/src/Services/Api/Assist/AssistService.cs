/*
 * Sends assistance requests through the authenticated HTTP base class. Each method makes a single
 * call to the base's PostAsync or GetAsync with a relative path and returns that task without
 * awaiting it. The paired overloads hit the same paths: one builds an anonymous body from separate
 * values, and the other posts a ready request object.
 */
using CaltaZo.Mobile.Services.Api.Assist.Requests;
using CaltaZo.Mobile.Services.Api.Policy;
using System.Net.Http;
using System.Threading.Tasks;
using static CaltaZo.Mobile.Services.Api.Windscreen.WindscreenService;

namespace CaltaZo.Mobile.Services.Api.Assist
{
    public class AssistService : AuthenticatedHttpService, IAssistService
    {
        public AssistService(IAuthProvider authProvider) : base(authProvider)
        {
        }

        public Task<PointsmanRequestResult> RequestPointsmanAsync(double latitude, double longitude, double? accuracy)
        {
            return PostAsync<PointsmanRequestResult>("pointsman/request", new { latitude, longitude, accuracy });
        }

        /// <summary>
        /// Unlike the pointsman overload, latitude and longitude are nullable here, so a rescue
        /// request can be built without a position.
        /// </summary>
        public Task<RescueRequestResult> SubmitRescueRequestAsync(RescueType rescueType, double? latitude, double? longitude, double? accuracy)
        {
            return PostAsync<RescueRequestResult>("rescue/request", new {rescueType, latitude, longitude, accuracy});
        }

        public Task<PointsmanRequestResult> RequestPointsmanAsync(PointsmanRequest pointsmanRequest)
        {
            return PostAsync<PointsmanRequestResult>("pointsman/request", pointsmanRequest);
        }

        public Task<RescueRequestResult> SubmitRescueRequestAsync(RescueRequest request)
        {
            return PostAsync<RescueRequestResult>("rescue/request", request);
        }

        public Task<GetAssistTilesResponse> GetAssistTiles()
        {
            // Plain GET with no body; the tile list comes back deserialized as
            // GetAssistTilesResponse.
            return GetAsync<GetAssistTilesResponse>("helpatout/tiles");
        }
    }
}
