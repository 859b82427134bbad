/*
 * Holds the result of creating a message: its number and a reason.
 */
namespace CaltaZo.Mobile.Services.Api.Messages
{
    public class CreateMessageResponse
    {
        public string MessageNumber { get; set; }
        public string Reason { get; set; }
    }
}
