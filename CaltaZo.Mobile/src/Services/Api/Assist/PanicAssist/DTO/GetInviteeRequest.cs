namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class GetInviteeRequest
    {
        public string CellphoneNumber { get; set; }
    }
}
