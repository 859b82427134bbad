/*
 * Holds the outcome of a SmartDrive registration: a success flag and message, plus the keys,
 * identifiers and vehicle details that go with it.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class RegistrationResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        public string DriverAssistKey { get; set; }
        public string RiskKey { get; set; }
        public string RegularDriverId { get; set; }
        public string ProfileKey { get; set; }
        /// <summary>
        /// Nullable, so a missing status stays null instead of taking the enum's default value.
        /// </summary>
        public RegistrationStatus? Status { get; set; }
        public string ProductCode { get; set; }
        public string Make { get; set; }
        public string CloudId { get; set; }
        public string AuthorizationCode { get; set; }
        public string NonClientModelCode { get; set; }
    }
}
