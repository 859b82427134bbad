/*
 * Xamarin.Forms page whose layout comes from compiled XAML; it takes an analytics service through
 * its constructor and reports a screen view each time the page appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Deregister
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeregisterView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public DeregisterView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }
        protected override void OnAppearing()
        {
            // Runs on every appearance, not only the first, and passes the page's runtime type
            // along with the screen name.
            _analyticsService.TrackScreen("SmartDrive Deregister Screen", GetType());
        }
    }
}
