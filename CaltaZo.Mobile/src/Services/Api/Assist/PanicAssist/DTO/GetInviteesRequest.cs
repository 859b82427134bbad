using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class GetInviteesRequest
    {
        public Guid MainMemberAuthCode { get; set; }
    }
}
