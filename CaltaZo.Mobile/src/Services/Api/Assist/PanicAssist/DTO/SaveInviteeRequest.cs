using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// Creates an invitee, or resends an invite when InviteeId names an existing one.
    /// </summary>
    public class SaveInviteeRequest
    {
        public long InviteeId { get; set; }
        public long AuraUserId { get; set; }
        public long SubscriptionId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string CellphoneNumber { get; set; }
        public InviteeStatus Status { get; set; }
    }
}
