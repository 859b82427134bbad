/*
 * Code-behind for a compiled Xamarin.Forms XAML view that builds its layout and reports a screen
 * view to an injected analytics service whenever the page appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateVehicleDetailsView
    {
        readonly IAnalyticsService _analyticsService;
        public UpdateVehicleDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, including returns from other pages, so one visit can
            // log several screen views.
            _analyticsService.TrackScreen("Update Vehicle Details Screen", GetType());
        }
    }
}
