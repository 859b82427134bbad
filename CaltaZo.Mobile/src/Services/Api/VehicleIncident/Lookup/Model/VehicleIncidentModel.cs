/*
 * Defines the body sent to the accident lookups call: a cause code plus a list of vehicle risks,
 * each carrying a key, code and category code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;

public class VehicleAccidentClaimLookupsRequest
{
    public string CauseCode { get; set; }
    public IEnumerable<VehicleAccidentFlowQueryRisk> VehicleRisk { get; set; }
}

public class VehicleAccidentFlowQueryRisk
{
    public string Key { get; set; }
    public string Code { get; set; }
    public string CategoryCode { get; set; }
}
