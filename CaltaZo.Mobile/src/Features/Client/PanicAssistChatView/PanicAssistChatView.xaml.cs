/*
 * Code-behind for a chat page: tapping the scroll prompt moves queued delayed messages into the
 * shown message list on the main thread, clears the prompt and pending count, then scrolls to the
 * end. Tapping a list item unfocuses the input.
 */
using System;
using CaltaZo.Mobile.Features.Client.PanicAssistChatView.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistChatView : ContentPage
    {
        public PanicAssistChatView()
        {
            InitializeComponent();
        }

        public void ScrollTap(object sender, EventArgs e)
        {
            lock (new object())
            {
                if (BindingContext == null)
                {
                    return;
                }

                // If the binding context is another type, this is null, so only the scroll below
                // runs.
                var chatViewModel = BindingContext as PanicAssistChatViewModel;

                Device.BeginInvokeOnMainThread(() =>
                {
                    // Drains DelayedMessages into Messages until it is empty.
                    while (chatViewModel != null && chatViewModel.DelayedMessages.Count > 0)
                    {
                        chatViewModel.Messages.Add(chatViewModel.DelayedMessages.Dequeue());
                    }

                    if (chatViewModel != null)
                    {
                        chatViewModel.ShowScrollTap = false;
                        chatViewModel.LastMessageVisible = true;
                        chatViewModel.PendingMessageCount = 0;
                    }

                    // Runs after the drain so the scroll reaches the newly added messages.
                    ChatList?.ScrollToLast();
                });
            }
        }

        public void OnListTapped(object sender, ItemTappedEventArgs e)
        {
            ChatInput.UnFocusEntry();
        }
    }
}
