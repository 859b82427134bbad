/*
 * Xamarin.Forms login screen that builds its XAML-defined layout and reports a screen view, tagged
 * with its runtime type, to the injected analytics service whenever it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Login
{
    [ExcludeFromCodeCoverage]
    public partial class LoginPage : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public LoginPage(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so returning to this page records another view.
            _analyticsService.TrackScreen("Login Page", GetType());
        }
    }
}
