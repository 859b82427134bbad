/*
 * Xamarin.Forms page for registering with a policy number or ID, which reports a screen view to
 * the injected analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    public partial class RegisterWithPolicyOrIDView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public RegisterWithPolicyOrIDView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
            // An empty title makes pages pushed after this one show a back button with no text.
            NavigationPage.SetBackButtonTitle(this, "");
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so returning here logs another view.
            _analyticsService.TrackScreen("Register as client with policy number view", GetType());
        }
    }
}
