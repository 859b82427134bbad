/*
 * Xamarin.Forms page that builds its compiled XAML and reports a screen view to the injected
 * analytics service each time it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrailerDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public TrailerDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Called on every appearance, not just the first, so returning to this page logs
            // another screen view, tagged with the runtime page type.
            _analyticsService.TrackScreen("Trailer Details Screen", GetType());
        }
    }
}
