using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    public class VehicleAccidentRisk
    {
        public string RiskKey { get; set; }
        public string RiskCode { get; set; }
        public string ProductCode { get; set; }
        public string CategoryCode { get; set; }
        public List<VehicleAccidentMetaData> MetaData { get; set; }
    }
}
