/*
 * Shows an assistance failure page whose title follows the bound view model's AssistFailureView
 * value, and records a screen view each time it appears. The hardware back button runs the view
 * model's CancelCommand instead of navigating, so BindingContext must already hold an
 * AssistFailureViewModel.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    [ExcludeFromCodeCoverage]
    public partial class AssistFailureView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public AssistFailureView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            _analyticsService = analyticsService;
        }

        protected override bool OnBackButtonPressed()
        {
            ((AssistFailureViewModel)BindingContext).CancelCommand.Execute(null);
            // Returning true marks the press handled, so the default back navigation never runs.
            return true;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Assist Failure Screen", GetType());

            base.OnAppearing();

            var viewModel = (AssistFailureViewModel)BindingContext;
            // Any other enum value leaves Title unchanged.
            switch (viewModel.AssistFailureView)
            {
                case AssistFailureViewEnum.Roadside:
                    Title = "Roadside assistance";
                    break;
                case AssistFailureViewEnum.Home:
                    Title = "Home assistance";
                    break;
                case AssistFailureViewEnum.Pointsman:
                    Title = "Pointsman";
                    break;
            }
        }
    }
}
