namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class GetInviteeResponse
    {
        public bool IsSuccessful { get; set; }
        public string ResponseMessage { get; set; }
        public InviteeDetailsResult InviteeDetailsResult { get; set; }
    }
}
