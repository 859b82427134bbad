/*
 * Lookup entries plus the status fields inherited from GenericStatusResult.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleLookupResult : GenericStatusResult
    {
        public List<VehicleLookupItem> Lookups { get; set; }
    }
}
