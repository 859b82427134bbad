using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public DashboardView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Dashboard Screen", GetType());
            base.OnAppearing();
        }
    }
}
