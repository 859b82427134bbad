/*
 * Customer details sent when raising an incident, serialized with Json.NET. Mobile is the only
 * mandatory member: Json.NET requires it to be present on read and non-null on write.
 * Data-annotation validation also rejects a null Mobile but accepts an empty string. Every member
 * except Name and Mobile is optional and dropped from the output when null, so the server sees
 * only the fields that were set.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CustomerObject
    {
        /// <summary>
        /// This member has no attribute, so its JSON name and null handling follow the serializer's
        /// settings rather than the fixed camelCase keys below.
        /// </summary>
        public string Name { get; set; }

        [JsonProperty("surname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]        
        public string Surname { get; set; }

        /// <summary>
        /// Required.Always makes Json.NET throw when the key is missing or null on read, and when
        /// the value is null on write.
        /// </summary>
        [JsonProperty("mobile", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Mobile { get; set; }

        /// <summary>
        /// The optional fields start here: a null value leaves the key out of the request entirely
        /// rather than sending null.
        /// </summary>
        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Gender { get; set; }
        
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("vehicleMake", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string VehicleMake { get; set; }

        [JsonProperty("vehicleModel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string VehicleModel { get; set; }

        [JsonProperty("vehicleColour", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string VehicleColour { get; set; }

        [JsonProperty("vehicleLicensePlate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string VehicleLicensePlate { get; set; }

        /// <summary>
        /// The date of birth passes through as a string with no format check.
        /// </summary>
        [JsonProperty("dateOfBirth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Medical and next-of-kin fields are free-form strings, sent only when non-null.
        /// </summary>
        [JsonProperty("medicalConditions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MedicalConditions { get; set; }

        [JsonProperty("medications", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Medications { get; set; }

        [JsonProperty("allergies", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Allergies { get; set; }

        [JsonProperty("medicalAidNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MedicalAidNumber { get; set; }

        [JsonProperty("medicalAidScheme", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MedicalAidScheme { get; set; }

        [JsonProperty("nextOfKinNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NextOfKinNumber { get; set; }

        [JsonProperty("nextOfKinName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NextOfKinName { get; set; }

        [JsonProperty("bloodType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BloodType { get; set; }

        [JsonProperty("familyDoctorPhoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FamilyDoctorPhoneNumber { get; set; }

        [JsonProperty("medicalOther", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MedicalOther { get; set; }
    }
}
