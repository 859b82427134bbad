/*
 * Which side of a chat a message belongs to.
 */
namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView.Models
{
    public enum User
    {
        Sender,
        Receiver
    }
}
