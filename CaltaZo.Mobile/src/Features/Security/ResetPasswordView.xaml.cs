/*
 * Builds this page from its XAML and reports a screen view to the injected analytics service each
 * time the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Security
{
    [ExcludeFromCodeCoverage]
    public partial class ResetPasswordView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public ResetPasswordView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Passes a fixed screen label plus the page's runtime type, so every appearance is
            // logged again.
            _analyticsService.TrackScreen("Change Password Screen",GetType());
        }
    }
}
