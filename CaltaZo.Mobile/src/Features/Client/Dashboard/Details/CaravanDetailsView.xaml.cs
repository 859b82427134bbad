/*
 * A Xamarin.Forms page whose compiled XAML layout is built in the constructor and which reports a
 * screen view, tagged with its runtime type, to the injected analytics service.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CaravanDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public CaravanDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // OnAppearing runs on every appearance, not just the first, so navigating back to this
            // page records another view.
            _analyticsService.TrackScreen("Caravan Details Screen", GetType());
        }
    }
}
