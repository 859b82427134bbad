/*
 * Reply to UpdateContactIdNumber: a success flag and a message.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class UpdateContactIdNumberResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
