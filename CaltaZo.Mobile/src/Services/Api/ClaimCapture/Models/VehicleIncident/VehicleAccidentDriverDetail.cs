using System;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// A driver: a person on the policy (CustomerDetailKey and name), or someone else with the
    /// details captured for them.
    /// </summary>
    public class VehicleAccidentDriverDetail
    {
        public string CustomerDetailKey { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string ContactNumber { get; set; }
        public string IdNumber { get; set; }
        public string IdType { get; set; }
        public string LicenseType { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string RelationToPolicyHolder { get; set; }
    }
}
