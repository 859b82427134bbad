/*
 * Response model for a user-information lookup, holding a success flag, a message and two
 * payloads, UserAuraObject and AuraCustomerInformation. The customer profile and its nested
 * referral code map each member to an explicit camelCase JSON key through Json.NET attributes.
 * Each of these attributes pairs Required.Default, so a key may be absent, with
 * NullValueHandling.Ignore, so nulls are skipped. Every number and flag in the profile is
 * nullable, so a missing key leaves null rather than zero or false.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// The envelope members have no attributes, so their JSON names follow the serializer's
    /// settings; only the nested types below fix their keys.
    /// </summary>
    public class GetUserAuraInformationResponse
    {
        public UserAuraInformationResult UserAuraObject { get; set; }
        public string ResponseMessage { get; set; }
        public bool IsSuccessful { get; set; }
        /// <summary>
        /// A second payload beside UserAuraObject; nothing in this class ties the two together, so
        /// either can be null on its own.
        /// </summary>
        public AuraCustomerInformationResult AuraCustomerInformation { get; set; }


    }

    /// <summary>
    /// Customer profile keyed by camelCase JSON names; every member is nullable, so callers treat
    /// null as "not supplied".
    /// </summary>
    public class AuraCustomerInformationResult
    {
        /// <summary>
        /// Required.Default accepts a missing or null key on read; NullValueHandling.Ignore leaves
        /// the property untouched when the input holds null and omits the key on write when the
        /// value is null. The same pair repeats on every member below.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("mobile", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Mobile { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("surname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Surname { get; set; }

        [JsonProperty("customerSourceId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerSourceId { get; set; }

        [JsonProperty("auth0UserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Auth0UserId { get; set; }

        /// <summary>
        /// Timestamps stay as raw strings, so no date parsing or time-zone conversion happens on
        /// read; CreatedAt and DateOfBirth follow the same rule.
        /// </summary>
        [JsonProperty("updatedAt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedAt { get; set; }

        [JsonProperty("createdAt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedAt { get; set; }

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

        [JsonProperty("dateOfBirth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DateOfBirth { get; set; }

        [JsonProperty("imageId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ImageId { get; set; }

        [JsonProperty("customerTypeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerTypeId { get; set; }

        [JsonProperty("businessName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BusinessName { get; set; }

        [JsonProperty("referredByCodeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ReferredByCodeId { get; set; }

        /// <summary>
        /// bool? keeps three states: true, false, or null when the key was absent.
        /// </summary>
        [JsonProperty("hasPanicked", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasPanicked { get; set; }

        /// <summary>
        /// A nested object rather than a code string; the code itself is ReferralCode.ReferralCode,
        /// and either level may be null.
        /// </summary>
        [JsonProperty("referralCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ReferralCodeObject ReferralCode { get; set; }

        /// <summary>
        /// Medical fields are free-form strings with no structure or validation here; each may be
        /// null on its own, as may the next-of-kin and family-doctor fields below.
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

    /// <summary>
    /// Referral record nested under the profile's referralCode key, using the same optional-key
    /// attributes as the profile.
    /// </summary>
    public class ReferralCodeObject
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// This is the same JSON key as the parent property, but Json.NET resolves each key against
        /// its own declaring type, so the two do not clash.
        /// </summary>
        [JsonProperty("referralCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReferralCode { get; set; }

        /// <summary>
        /// Timestamps stay strings here, as in the profile.
        /// </summary>
        [JsonProperty("createdAt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedAt { get; set; }

        [JsonProperty("updatedAt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedAt { get; set; }
    }
}
