/*
 * Code-behind for the life quote confirmation page; it reports a screen view to the injected
 * analytics service each time the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Life
{
    [ExcludeFromCodeCoverage]
    public partial class LifeQuoteConfirmationView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public LifeQuoteConfirmationView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // Sets the back-button text shown on pages pushed on top of this one.
            NavigationPage.SetBackButtonTitle(this, "Back");
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returns from pushed pages, so one visit can log
            // several views.
            _analyticsService.TrackScreen("Life Quote Confirmation Screen", GetType());
        }
    }
}
