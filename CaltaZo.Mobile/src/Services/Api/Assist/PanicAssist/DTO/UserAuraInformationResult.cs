namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// The user's panic-assist record on the insurer's side (the subscription and the details the
    /// app keeps locally).
    /// </summary>
    public class UserAuraInformationResult
    {
        public long UserAuraDetailId { get; set; }
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Gender { get; set; }
        public string Cellphone { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleRegistration { get; set; }
        public string AuthCode { get; set; }
        public bool IsMainMember { get; set; }
        public long SubscriptionId { get; set; }
        public bool IsInRenewalPeriod { get; set; }
    }
}
