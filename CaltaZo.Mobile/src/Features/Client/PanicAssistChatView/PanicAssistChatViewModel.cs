/*
 * Runs the chat screen for one armed-response callout. Initialize reads the callout id, creates
 * empty message collections and starts a timer that polls the server for callout events right away
 * and then every ten seconds. Each poll adds, on the main thread, any event whose text and side
 * are not already shown. Sent text goes straight into Messages and is then posted to the same
 * callout. List appearing and disappearing callbacks switch between the scroll-to-bottom hint and
 * the last-message state, and leaving the page stops the timer.
 */
using CaltaZo.Mobile.Features.Client.PanicAssistChatView.Models;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    /// <summary>
    /// Initialize must run before the other members, because it creates the collections and the
    /// timer they use.
    /// </summary>
    public class PanicAssistChatViewModel : BaseViewModel, IInitialize, INavigatedAware
    {
        private readonly IPanicAssistHttpService _panicAssistHttpService;

        private int _pendingMessageCount;
        private string _pageTitle;
        private Queue<Message> _delayedMessages;
        private ObservableCollection<Message> _messages;
        private bool _lastMessageVisible;
        private bool _showScrollTap;
        /// <summary>
        /// Set from the navigation parameters; both polling and sending use it to choose the
        /// callout.
        /// </summary>
        private int _calloutId;
        private Timer _timer;

        /// <summary>
        /// True only while PendingMessageCount is above zero.
        /// </summary>
        public bool PendingMessageCountVisible => PendingMessageCount > 0;

        public ICommand OnSendCommand { get; }
        public ICommand MessageAppearingCommand { get; }
        public ICommand MessageDisappearingCommand { get; }
        public ICommand CallOutCommand { get; }

        public string PageTitle { get => _pageTitle; set => SetProperty(ref _pageTitle, value); }
        public ObservableCollection<Message> Messages { get => _messages; set => SetProperty(ref _messages, value); }
        public Queue<Message> DelayedMessages { get => _delayedMessages; set => SetProperty(ref _delayedMessages, value); }
        public int PendingMessageCount { get => _pendingMessageCount; set => SetProperty(ref _pendingMessageCount, value); }
        public bool LastMessageVisible { get => _lastMessageVisible; set => SetProperty(ref _lastMessageVisible, value); }
        public bool ShowScrollTap { get => _showScrollTap; set => SetProperty(ref _showScrollTap, value); }

        public PanicAssistChatViewModel(IPopupNavigation popupNavigation, ILocalAppSettings localAppSettings, PolicyService policyService, IPanicAssistHttpService panicAssistHttpService) : base(popupNavigation)
        {
            _panicAssistHttpService = panicAssistHttpService;

            MessageAppearingCommand = new Command<Message>(OnMessageAppearing);
            MessageDisappearingCommand = new Command<Message>(OnMessageDisappearing);
            OnSendCommand = new AsyncCommand<string>(SendMessage);
            // The lambda reads IsClient and ContainsNamibianPolicy each time the command runs, not
            // once at construction.
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));

            PageTitle = "Armed response";
            LastMessageVisible = true;
        }

        public void Initialize(INavigationParameters parameters)
        {
            _calloutId = parameters.GetValue<int>("CalloutId");

            // The collections are created before polling starts, because the first tick fires
            // immediately and adds to Messages.
            DelayedMessages = new Queue<Message>();
            Messages = new ObservableCollection<Message>();

            ShowScrollTap = false;
            LastMessageVisible = true;

            InitializePolling();
        }

        private void InitializePolling()
        {
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            // A due time of zero makes the first poll run at once; later polls run every ten
            // seconds on a thread-pool thread.
            _timer = new Timer(CheckForNewMessages, autoEvent, TimeSpan.Zero, TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// async void, so a failed poll is caught and logged here and the next tick polls again.
        /// Polls can overlap if a call takes longer than ten seconds.
        /// </summary>
        async void CheckForNewMessages(object state)
        {
            ICollection<CalloutEvent> calloutEvents;
            try
            {
                calloutEvents = await _panicAssistHttpService.GetCalloutEvents(_calloutId);
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Panic assist chat - Network connection error");
                return;
            }

            // Messages feeds the list's ItemsSource, so it is read and changed on the main thread,
            // where sent messages are added too.
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var calloutEvent in calloutEvents)
                {
                    // Events with the role "customer" are shown as sent by this user; every other
                    // role is shown as received.
                    var user = calloutEvent.Event.Role.Equals("customer") ? User.Sender : User.Receiver;
                    // Matching uses only body and side. A text already on screen, including one
                    // this user just sent, is not added again when the server returns it. Two
                    // identical texts from the same side show as one entry.
                    if (!Messages.Any(x => x.Text.Equals(calloutEvent.Event.Body) && x.User.Equals(user)))
                    {
                        var message = new Message
                        {
                            Text = calloutEvent.Event.Body,
                            User = user
                        };
                        Messages.Add(message);
                    }
                }
            });
        }

        private void OnMessageAppearing(Message message)
        {
            // Fires when a message at index 4 or later comes into view. For example, the fifth
            // item appearing moves every queued delayed message into the list and clears the
            // scroll hint and pending count. IndexOf gives -1 for an unknown message, so nothing
            // happens.
            if (Messages.IndexOf(message) >= 4)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    while (DelayedMessages.Count > 0)
                    {
                        Messages.Add(DelayedMessages.Dequeue());
                    }

                    ShowScrollTap = false;
                    LastMessageVisible = true;
                    PendingMessageCount = 0;
                });
            }
        }

        private void OnMessageDisappearing(Message message)
        {
            // Only messages at indices 0 to 4 leaving view turn on the scroll hint. A message not
            // in the list gives -1 and also turns it on.
            if (Messages.IndexOf(message) > 4)
            {
                return;
            }

            ShowScrollTap = true;
            LastMessageVisible = false;
        }

        private async Task SendMessage(string text)
        {
            // Null or empty text is ignored; whitespace-only text is still sent.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // The message is shown before the server call, so it appears even if that call fails;
            // a failed call is logged and the chat stays open.
            Messages.Add(new Message { Text = text, User = User.Sender });
            ShowScrollTap = false;
            LastMessageVisible = true;
            try
            {
                // The source "customer" is the role that CheckForNewMessages maps to User.Sender,
                // so the server's copy of this message matches the local entry.
                await _panicAssistHttpService.AddUserEventToCallout(_calloutId, new Comments { Event = text, Source = "customer" });
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Panic assist chat - Network connection error");
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Change(-1, -1) stops any further ticks before disposal. A poll already in progress
            // can still finish and add its messages. _timer is only set in Initialize, so this
            // method relies on Initialize having run.
            _timer.Change(-1, -1);
            _timer.Dispose();
            _timer = null;
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
