namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// An invite found for the signed-in user's mobile number; IsValidInvite false when it was
    /// removed or the subscription has no room.
    /// </summary>
    public class InviteeDetailsResult
    {
        public bool IsValidInvite { get; set; }
        public long InviteeId { get; set; }
        public long SubscriptionId { get; set; }
        public string MainMemberName { get; set; }
    }
}
