/*
 * Carries a user's personal, contact and vehicle details, an auth code and two status flags as one
 * request body. Every vehicle field, year included, is a string, so nothing here checks its
 * format.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class SaveUserAuraInformationRequest
    {
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Gender { get; set; }
        public string EmailAddress { get; set; }
        public string Cellphone { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleRegistration { get; set; }
        public string AuthCode { get; set; }
        public bool IsActive { get; set; }
        public bool IsInRenewalPeriod { get; set; }
    }
}
