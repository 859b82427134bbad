/*
 * A Xamarin.Forms page that builds its compiled XAML in the constructor and reports a screen view,
 * with its own runtime type, to the injected analytics service.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PremiumReRateSuccessView : ContentPage
    {
        IAnalyticsService _analyticsService;

        public PremiumReRateSuccessView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returns to this page, so one visit can log more
            // than one screen view.
            _analyticsService.TrackScreen("Premium Re-rate Success View Screen", GetType());       
        }
    }
}
