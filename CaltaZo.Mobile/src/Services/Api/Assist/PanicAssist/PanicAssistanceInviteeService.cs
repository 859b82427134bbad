/*
 * Manages Panic Assist invitees: looking up the current user's invitee details by mobile number,
 * listing a main member's invitees by auth code, and saving or removing invitees and subscription
 * members. Each method posts one request to a fixed panic-assist-user endpoint through the
 * inherited PostAsync.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Polly;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistanceInviteeService : AuthenticatedHttpService, IPanicAssistanceInviteeService
    {
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;

        public PanicAssistanceInviteeService(IAuthProvider authProvider, UserService userService, ILocalAppSettings localAppSettings) : base(authProvider)
        {
            _userService = userService;
            _localAppSettings = localAppSettings;
        }

        public async Task<InviteeDetailsResult> GetInviteeDetails()
        {
            var request = new GetInviteeRequest { CellphoneNumber = _userService.MobileNumber };
            var result = await PostAsync<GetInviteeResponse>("panic-assist-user/getinvitee", request);
            // An unsuccessful response yields null rather than an exception, so callers must check
            // for null before using the details.
            return result.IsSuccessful ? result.InviteeDetailsResult : null;
        }

        public async Task<GetInviteesResponse> GetInviteesForMainMember()
        {
            // Guid.Parse throws if the stored auth code is null or not a valid GUID, so this call
            // fails before any request is sent.
            var request = new GetInviteesRequest { MainMemberAuthCode = Guid.Parse(_localAppSettings.AuthCode) };
            return await PostAsync<GetInviteesResponse>("panic-assist-user/getinvitees", request);
        }

        /// <summary>
        /// The request is forwarded unchanged. The add, remove and subscription-removal methods all
        /// return the same SaveResponse type.
        /// </summary>
        public async Task<SaveResponse> AddInvitee(SaveInviteeRequest request)
        {
            return await PostAsync<SaveResponse>("panic-assist-user/saveinvitee", request);
        }

        public async Task<SaveResponse> RemoveInvitee(RemoveInviteeRequest request)
        {
            return await PostAsync<SaveResponse>("panic-assist-user/removeinvitee", request);
        }

        public async Task<SaveResponse> RemoveSubscriptionMember(RemoveSubscriptionMemberRequest request)
        {
            return await PostAsync<SaveResponse>("panic-assist-user/remove-subscription-member", request);
        }
    }
}
