/*
 * Xamarin.Forms page showing watercraft details that reports a screen view to the injected
 * analytics service, along with the page type, each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class WatercraftDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public WatercraftDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning to this page logs another view.
            _analyticsService.TrackScreen("Watercraft Details Screen", GetType());
        }
    }
}
