using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using Refit;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident
{
    /// <summary>
    /// Every call on this Refit interface sends these headers.
    /// </summary>
    [Headers("x-outid-secure-key: ClaimCaptureApi", "content-Type: application/json-patch+json", "Accept-Encoding: gzip, deflate")]
    public interface IVehicleIncidentService
    {
        [Post("/claims/vehicleIncident/submitAccidentClaim")]
        Task<ClaimResultSubmitResponse> SubmitVehicleAccidentClaim(VehicleAccidentClaimSubmitRequest request);

        /// <summary>
        /// A POST, so the request with its list of vehicle risks is sent as the body; a query
        /// string cannot carry the list.
        /// </summary>
        [Post("/claims/vehicleIncident/accidentClaimModelLookups")]
        Task<VehicleAccidentLookUpResponse> GetVehicleAccidentClaimLookups(VehicleAccidentClaimLookupsRequest request);
    }
}
