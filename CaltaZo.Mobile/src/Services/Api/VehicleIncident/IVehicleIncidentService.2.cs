/*
 * Refit client for vehicle accident claims: one POST fetches the lookup lists the claim needs, and
 * another posts the completed claim and returns its submission result.
 */
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident
{
    public interface IVehicleIncidentService
    {
        [Post("/claims/vehicle-accident/lookups")]
        Task<VehicleAccidentLookUpResponse> GetVehicleAccidentClaimLookups(VehicleAccidentClaimLookupsRequest request);

        [Post("/claims/vehicle-accident/submit")]
        Task<ClaimResultSubmitResponse> SubmitVehicleAccidentClaim(VehicleAccidentClaimSubmitRequest request);
    }
}
