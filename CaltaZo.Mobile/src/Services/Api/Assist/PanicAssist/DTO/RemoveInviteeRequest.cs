/*
 * Request naming an invitee and a user by id, plus an InviteeStatus value.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class RemoveInviteeRequest
    {
        public long InviteeId { get; set; }
        public InviteeStatus Status { get; set; }
        public long AuraUserId { get; set; }
    }
}
