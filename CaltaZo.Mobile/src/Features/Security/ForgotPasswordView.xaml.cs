/*
 * Password-recovery page whose code-behind builds its XAML layout and reports a screen view to
 * analytics whenever the page is shown.
 */
using CaltaZo.Mobile.Services.Analytics;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Security
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class ForgotPasswordView : ContentPage
    {
        IAnalyticsService _analyticsService;

        public ForgotPasswordView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // Kept for OnAppearing, so a null service here would throw only once the page appears.
            _analyticsService = analyticsService;
        }

        void OnBackButtonArrow_Tapped(object sender, EventArgs e)
        {
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so returning to this page records another screen view
            // under the same name and page type.
            _analyticsService.TrackScreen("Forgot Password Screen", GetType());
        }
    }
}
