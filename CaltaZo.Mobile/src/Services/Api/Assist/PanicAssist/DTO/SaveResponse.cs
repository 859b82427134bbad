/*
 * Save outcome: a success flag, a message and the resulting Invitee.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class SaveResponse
    {
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
        public Invitee Invitee { get; set; }
    }
}
