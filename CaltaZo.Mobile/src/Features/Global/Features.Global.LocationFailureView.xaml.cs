/*
 * Page for a location failure that logs a screen view to analytics on each appearance and sends
 * back presses to the view model's cancel command.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    [ExcludeFromCodeCoverage]
    public partial class LocationFailureView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public LocationFailureView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            // No navigation-bar back arrow, so leaving goes through cancel.
            NavigationPage.SetHasBackButton(this, false);
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Location Failure Screen", GetType());
            base.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            ((LocationFailureViewModel)BindingContext).CancelCommand.Execute(null);

            // True marks the press handled, so the page isn't popped.
            return true;
        }
    }
}
