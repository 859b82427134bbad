/*
 * Displays a confirmation page that hides the navigation back button, sends the hardware back
 * button to the view model's OkCommand, and logs a screen view each time it appears;
 * BindingContext must be a HomeAssistSuccessViewModel.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.HomeAssistance
{
    [ExcludeFromCodeCoverage]
    public partial class HomeAssistSuccessView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public HomeAssistSuccessView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);

            _analyticsService = analyticsService;
        }

        protected override bool OnBackButtonPressed()
        {
            ((HomeAssistSuccessViewModel)BindingContext).OkCommand.Execute(null);
            // Returning true cancels the default pop, so OkCommand alone decides where navigation
            // goes.
            return true;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Home Assistance Success Screen", GetType());
        }
    }
}
