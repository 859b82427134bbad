using System;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// Another party to the accident. DetailsAvailableCode is "Y", "N" or "TBC" (to be given
    /// later); Index numbers the parties from 1.
    /// </summary>
    public class VehicleAccidentOtherPartyDetail
    {
        public int Index { get; set; }
        public string DetailsAvailableCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string ContactNumber { get; set; }
        public string IdNumber { get; set; }
        public string IdType { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string VehicleRegistrationNumber { get; set; }
        public string InsurerCode { get; set; }
        public string PolicyNumber { get; set; }

        [JsonIgnore]
        public string DisplayName => $"{FirstName} {LastName}".Trim();
    }
}
