/*
 * Sends one analytics event the first time this page instance appears, listing the message-card
 * titles and their read flags, and another event whenever the back button is pressed.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.MessageCenter
{
    public partial class MessageCenterView : ContentPage
    {

        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Set after the first OnAppearing report, so later re-appearances of the same instance
        /// send nothing.
        /// </summary>
        private bool _analyticsTracked;
        public MessageCenterView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;

            InitializeComponent();

            // An empty string clears the back-button text shown on pages pushed from this one.
            NavigationPage.SetBackButtonTitle(this, "");

            _analyticsTracked = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (_analyticsTracked)
            {
                return;
            }

            // Empty defaults make both joined values empty strings when there are no cards.
            var messages = new string[] { };
            var status = new bool[] { };

            if (MessageCenterListView.MessageCenterCards != null)
            {
                messages = MessageCenterListView.MessageCenterCards.Select(x => x.Title).ToArray();
                // Read flags join as text, e.g. "True, False" for a read card followed by an
                // unread one.
                status = MessageCenterListView.MessageCenterCards.Select(x => x.IsRead).ToArray();
            }

            _analyticsService.TrackEvent("message_centre_page", new Dictionary<string, object>()
            {
                { "messages",string.Join(", ", messages)},
                { "status", string.Join(", ", status)},
                { "source", "organic_nav"}
            });

            _analyticsTracked = true;
        }

        protected override bool OnBackButtonPressed()
        {
            // Logged before the base handler runs.
            _analyticsService.TrackEvent("message_centre_back_to_dashboard");

            return base.OnBackButtonPressed();
        }
    }
}
