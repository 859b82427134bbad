using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// A person the main member invited to share the panic-assist subscription.
    /// </summary>
    public class Invitee
    {
        public long InviteeId { get; set; }
        public long AuraUserId { get; set; }
        public long SubscriptionId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string CellphoneNumber { get; set; }
        public string NameSurname => $"{Name} {Surname}";
        public InviteeStatus Status { get; set; }
        /// <summary>
        /// Position of the invitee in the list being edited; local only.
        /// </summary>
        public int ListValue { get; set; }
    }
}
