/*
 * Runs a chat-style flow page. Initialize reads the flow parameters from navigation, sets the
 * title and wires the previous button to the view model's flow interpreter. OnAppearing then
 * starts that interpreter or resumes it, depending on its state. Back navigation skips
 * Initialize's setup, so the existing interpreter is kept.
 */
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.DynamicFlow;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatView : ContentPage, IInitialize
    {
        readonly IAnalyticsService _analyticsService;
        FlowInterpreter _flowInterpreter;
        ChatViewParameters _chatViewParameters;
        ChatViewModel _vm;

        public ChatView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            // Stays hidden until Initialize binds its visibility to the view model's CanGoBack.
            PreviousButton.IsVisible = false;
            _analyticsService = analyticsService;
        }

        protected override async void OnAppearing()
        {
            _analyticsService.TrackScreen("Chat Flow Screen", GetType());

            // A Started flow resumes instead of restarting. An Initialized flow starts with the
            // stored parameters. Any other state does nothing.
            if (_flowInterpreter.FlowState == FlowState.Started)
            {
                await _flowInterpreter.ResumeFlow();
            }
            else if (_flowInterpreter.FlowState == FlowState.Initialized)
            {
                await _flowInterpreter.Start(_chatViewParameters);
            }
        }

        public void Initialize(INavigationParameters parameters)
        {
            // On back navigation the fields from the earlier Initialize are kept untouched.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _chatViewParameters = parameters.GetValue<ChatViewParameters>(nameof(ChatViewParameters));

                _vm = this.BindingContext as ChatViewModel;

                PreviousButton.SetBinding(IsVisibleProperty, nameof(_vm.CanGoBack));

                // The interpreter is built by the view model over the page's slideLayout, and its
                // GoBackCommand drives the previous button.
                _flowInterpreter = _vm?.GetFlowInterpreter(slideLayout);
                PreviousButton.ClickCommand = _flowInterpreter?.GoBackCommand;

                Title = _chatViewParameters.FlowTitle;
            }
        }
    }
}
