/*
 * Content page whose layout comes from its XAML, reporting a named screen view to the injected
 * analytics service each time it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CaltaZo.Mobile.Services.Analytics;

namespace CaltaZo.Mobile.Features.Global
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class SuccessView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SuccessView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so returning to this page logs another view.
            _analyticsService.TrackScreen("Success Screen", GetType());
        }
    }
}
