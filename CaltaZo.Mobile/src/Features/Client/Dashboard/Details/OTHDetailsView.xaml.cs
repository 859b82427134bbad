/*
 * Builds the page's XAML layout, reports a screen view through the injected analytics service each
 * time the page appears, and clears a list's selection after a tap so the row does not stay
 * highlighted.
 */
using Xamarin.Forms;
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class OTHDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public OTHDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, so navigating back to this page records another view.
            _analyticsService.TrackScreen("OTH Details Screen", GetType());
        }

        /// <summary>
        /// The cast assumes the sender is a ListView.
        /// </summary>
        void Handle_ItemTapped(object sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
