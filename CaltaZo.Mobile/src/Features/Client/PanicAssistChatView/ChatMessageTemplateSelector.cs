/*
 * Picks a chat bubble layout per list item. A Message whose User equals User.Sender gets the
 * outgoing cell, any other Message gets the incoming cell, and an item that is not a Message gets
 * null.
 */
using CaltaZo.Mobile.Features.Client.PanicAssistChatView.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    public class ChatMessageTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _incomingMessageDataTemplate;
        private readonly DataTemplate _outgoingMessageDataTemplate;

        public ChatMessageTemplateSelector()
        {
            // Both templates are built once here and returned for every item, so cells of one kind
            // share a template.
            _incomingMessageDataTemplate = new DataTemplate(typeof(IncomingMessageViewCell));
            _outgoingMessageDataTemplate = new DataTemplate(typeof(OutgoingMessageViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var messageVm = item as Message;
            if (messageVm == null)
            {
                return null;
            }

            return messageVm.User.Equals(User.Sender) ? _outgoingMessageDataTemplate : _incomingMessageDataTemplate;
        }
    }
}
