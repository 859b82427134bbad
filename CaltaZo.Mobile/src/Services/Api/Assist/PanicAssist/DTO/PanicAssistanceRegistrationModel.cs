/*
 * Registration data captured from the user: vehicle and contact details plus a subscription link.
 * The long ids and IsInvitee are non-nullable, so unset values read as zero and false.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class PanicAssistanceRegistrationModel
    {
        public long AuraUserDetailId { get; set; }
        public string CapturedVehicleMake { get; set; }
        public string CapturedVehicleModel { get; set; }
        public string SelectedVehicleColour { get; set; }
        public string MobileNumberCaptured { get; set; }
        public string VehicleRegistrationCaptured { get; set; }
        public string AuraEmail { get; set; }
        public long SubscriptionId { get; set; }
        public bool IsInvitee { get; set; }
    }
}
