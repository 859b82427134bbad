/*
 * A Xamarin.Forms page that builds its XAML-defined layout and reports a screen view to the
 * injected analytics service whenever it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class MotorcycleDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public MotorcycleDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on each appearance, so returning to this page records another view, tagged with
            // the page's runtime type.
            _analyticsService.TrackScreen("Motorcycle Details Screen", GetType());
        }
    }
}
