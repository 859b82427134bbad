/*
 * Wraps the vehicle incident HTTP interface. Lookups are fetched through SetLookups and kept in
 * LookupResults for later reads. Claim submission passes straight through.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Model;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident
{
    public class VehicleIncidentService
    {
        /// <summary>
        /// Backing store for LookupResults. It stays null until SetLookups completes.
        /// </summary>
        VehicleAccidentLookUpResponse lookupResults;

        readonly IVehicleIncidentService _vehicleAccidentService;

        public VehicleIncidentService(IVehicleIncidentService vehicleAccidentService)
        {
            _vehicleAccidentService = vehicleAccidentService;
        }

        private Task<VehicleAccidentLookUpResponse> GetLookup(VehicleAccidentClaimLookupsRequest request)
        {
            return _vehicleAccidentService.GetVehicleAccidentClaimLookups(request);
        }

        /// <summary>
        /// Overwrites any earlier lookups. If the call throws, the assignment is skipped and the
        /// previous value stays.
        /// </summary>
        public async Task SetLookups(VehicleAccidentClaimLookupsRequest request)
        {
            LookupResults = await GetLookup(request);
        }

        /// <summary>
        /// Marked virtual, so a subclass can replace the submission call.
        /// </summary>
        public virtual Task<ClaimResultSubmitResponse> SubmitVehicleIncidentClaim(VehicleAccidentClaimSubmitRequest request)
        {
            return _vehicleAccidentService.SubmitVehicleAccidentClaim(request);
        }

        /// <summary>
        /// Publicly settable, so code outside this class can replace the cached lookups without
        /// calling the service.
        /// </summary>
        public VehicleAccidentLookUpResponse LookupResults
        {
            get => lookupResults;
            set => lookupResults = value;
        }
    }
}
