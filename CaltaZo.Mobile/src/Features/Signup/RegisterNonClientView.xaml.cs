/*
 * Xamarin.Forms page for registering a non-client, which reports a screen view to the injected
 * analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNonClientView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public RegisterNonClientView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;

            // An empty title leaves only the back arrow on pages pushed from this one.
            NavigationPage.SetBackButtonTitle(this, "");
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returning from pushed pages.
            _analyticsService.TrackScreen("Register non client view", GetType());
        }
    }
}
