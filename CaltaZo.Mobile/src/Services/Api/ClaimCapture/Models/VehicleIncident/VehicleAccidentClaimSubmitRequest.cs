using System;
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Model;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// A vehicle accident claim as captured so far; it travels from page to page as "VIModel" and
    /// is sent with UpdateStatus "INC" while incomplete. The first send returns the claim number.
    /// </summary>
    public class VehicleAccidentClaimSubmitRequest
    {
        public string ClaimNumber { get; set; }
        public string ClaimType { get; set; }
        public string CauseCode { get; set; }
        public string SetupCode { get; set; }
        public string UpdateStatus { get; set; }
        public DateTime IncidentDate { get; set; }
        public string IncidentTime { get; set; }
        public string IncidentLocation { get; set; }
        public string IncidentSuburb { get; set; }
        public string IncidentDescription { get; set; }
        public string AccidentCausedBy { get; set; }
        public string WithdrawReason { get; set; }
        public List<VehicleAccidentRisk> Risks { get; set; }
        public List<GetClaimFlowVehicleLocation> VehicleLocation { get; set; }
    }
}
