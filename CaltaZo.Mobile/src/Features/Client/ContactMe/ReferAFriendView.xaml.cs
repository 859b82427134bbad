/*
 * Xamarin.Forms page that loads its XAML content and reports a screen view to the injected
 * analytics service each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.ContactMe
{
    [ExcludeFromCodeCoverage]
    public partial class ReferAFriendView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public ReferAFriendView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, not just the first, so each return to the page is tracked
            // again.
            _analyticsService.TrackScreen("Refer A Friend Screen", GetType());
        }
    }
}
