/*
 * Holds the list of inspection details that VehicleService fetches.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class VehicleInspectionInformation
    {
        public List<VehicleInspectionDetail> Inspection { get; set; }
    }
}
