/*
 * A page that hides the navigation bar's back button, reports a screen view to analytics each time
 * it appears, and routes the hardware back button to the bound view model's cancel command.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupCallOutView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public SignupCallOutView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("These Are Not My Details Screen", GetType());
        }

        protected override bool OnBackButtonPressed()
        {
            ((SignupCallOutViewModel)BindingContext).CancelCommand.Execute(null);
            // Returning true marks the press as handled, so Xamarin.Forms does not also pop the
            // page.
            return true;
        }
    }
}
