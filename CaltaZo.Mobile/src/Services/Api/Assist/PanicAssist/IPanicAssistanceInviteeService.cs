/*
 * Manages a main member's invitees: it adds and removes invitees, lists them, reads invitee
 * details and removes subscription members. Each of the three write calls returns a SaveResponse.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public interface IPanicAssistanceInviteeService
    {
        Task<SaveResponse> AddInvitee(SaveInviteeRequest request);
        Task<SaveResponse> RemoveInvitee(RemoveInviteeRequest request);
        Task<InviteeDetailsResult> GetInviteeDetails();
        Task<GetInviteesResponse> GetInviteesForMainMember();
        Task<SaveResponse> RemoveSubscriptionMember(RemoveSubscriptionMemberRequest request);
    }
}
