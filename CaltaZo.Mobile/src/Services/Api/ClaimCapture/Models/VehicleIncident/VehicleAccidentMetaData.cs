using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// What happened to the vehicle: who drove it, how it is used, the scenario, the damage,
    /// whether it can be driven and where it is, and the other parties.
    /// </summary>
    public class VehicleAccidentMetaData
    {
        public List<VehicleAccidentDriverDetail> AccidentDriverDetails { get; set; }
        public List<VehicleAccidentDriverDetail> RegularDriverDetails { get; set; }
        public bool VehicleParked { get; set; }
        public string VehicleStartingPointCode { get; set; }
        public string VehicleEndPointCode { get; set; }
        public string DailyUsageCode { get; set; }
        public string ScenarioCode { get; set; }
        public List<VehicleAccidentDamageCode> DamageCode { get; set; }
        public bool? Drivable { get; set; }
        public string VehicleLocation { get; set; }
        public string RepairSuburbCode { get; set; }
        public bool OtherPartyFault { get; set; }
        public List<VehicleAccidentOtherPartyDetail> OtherPartyDetails { get; set; }
        public List<VehicleAccidentOtherPartyDetail> ResponsiblePartyDetails { get; set; }
    }
}
