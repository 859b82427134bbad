/*
 * Sign-up page that keeps an injected analytics service and reports a named screen view to it
 * whenever the page appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPolicyNumberView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public RegisterPolicyNumberView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
            // Sets the back-button title shown on pages pushed on top of this one.
            NavigationPage.SetBackButtonTitle(this, "");
        }

        protected override void OnAppearing()
        {
            // Runs on each appearance, including a return to this page from a pushed page.
            _analyticsService.TrackScreen("Register as client with policy number view", GetType());
        }
    }
}
