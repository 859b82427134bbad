/*
 * Xamarin.Forms page that builds its XAML layout on construction and reports a screen view to the
 * injected analytics service each time it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class ContentDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public ContentDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, so returning to this page logs another view; GetType()
            // passes the runtime page type.
            _analyticsService.TrackScreen("Content Details Screen", GetType());
        }
    }
}
