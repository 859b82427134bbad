using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// The main member's invitees, split into those still invited and those who accepted.
    /// </summary>
    public class GetInviteesResponse
    {
        public List<Invitee> InvitedMembers { get; set; }
        public List<Invitee> AcceptedMembers { get; set; }
        public int MaxInvitees { get; set; }
    }
}
