/*
 * A XAML-compiled Xamarin.Forms page that hides the navigation back button and logs a screen view
 * through the injected analytics service.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailureView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public FailureView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;

            InitializeComponent();

            // The navigation bar shows no back arrow on this page.
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, not only the first, so each return to this page logs
            // another view.
            _analyticsService.TrackScreen("OUTthere Payment Failed Screen", GetType());
        }
    }
}
