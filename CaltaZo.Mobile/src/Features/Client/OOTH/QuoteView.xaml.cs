/*
 * A XAML page that takes an analytics service in its constructor and reports a screen view to it
 * each time the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuoteView : ContentPage
    {
        private IAnalyticsService _analyticsService;
        public QuoteView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // This runs on every appearance, so returning to the page logs another view.
            _analyticsService.TrackScreen("OTH Quote Screen", GetType());
        }
    }
}
