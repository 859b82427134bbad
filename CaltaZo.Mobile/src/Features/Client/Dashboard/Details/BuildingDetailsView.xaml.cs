/*
 * Xamarin.Forms page that builds its XAML components, then reports a screen view to the injected
 * analytics service each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    public partial class BuildingDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public BuildingDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // GetType() gives the runtime type, so a subclass would be tracked under this same
            // screen name but with its own type.
            _analyticsService.TrackScreen("Building Details Screen", GetType());
        }
    }
}
