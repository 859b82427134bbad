/*
 * A chat entry: its text and which side of the chat wrote it.
 */
namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView.Models
{
    public class Message
    {
        public string Text { get; set; }
        public User User { get; set; }
    }
}
