using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    /// <summary>
    /// The chat's input bar: a message entry and a send button that passes the typed text to the
    /// page's OnSendCommand and clears the entry.
    /// </summary>
    public class ChatInputBarView : ContentView
    {
        private readonly Entry _chatTextInput;

        public ChatInputBarView()
        {
            _chatTextInput = new Entry
            {
                Placeholder = "Type your message here",
                Keyboard = Keyboard.Chat,
                AutomationId = "txtChatMessage",
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var sendButton = new Button
            {
                Text = "SEND",
                AutomationId = "btnSendMessage",
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center
            };
            sendButton.Clicked += (sender, e) => Send();
            _chatTextInput.Completed += (sender, e) => Send();

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5, 0, 5),
                Children = { _chatTextInput, sendButton }
            };
        }

        public void UnFocusEntry()
        {
            _chatTextInput?.Unfocus();
        }

        /// <summary>
        /// Blank messages are not sent.
        /// </summary>
        private void Send()
        {
            var text = _chatTextInput.Text;
            if (string.IsNullOrWhiteSpace(text) || !(BindingContext is PanicAssistChatViewModel viewModel))
                return;

            if (viewModel.OnSendCommand.CanExecute(text))
            {
                viewModel.OnSendCommand.Execute(text);
                _chatTextInput.Text = string.Empty;
            }
        }
    }
}
