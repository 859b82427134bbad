/*
 * Request naming a subscription member by invitee id, user id and cellphone number.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class RemoveSubscriptionMemberRequest
    {
        public long InviteeId { get; set; }

        public long AuraUserId { get; set; }

        public string CellphoneNumber { get; set; }
    }
}
