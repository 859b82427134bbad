/*
 * Content page that logs a screen view to analytics each time it appears and routes the hardware
 * back button to its view model's OK command.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.Pointsman
{
    [ExcludeFromCodeCoverage]
    public partial class PointsmanSuccessView : ContentPage
    {
        private IAnalyticsService _analyticsService;
        public PointsmanSuccessView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Requires BindingContext to be a PointsmanSuccessViewModel, or the cast throws; returning
        /// true marks the press handled, so default back navigation is skipped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((PointsmanSuccessViewModel)BindingContext).OkCommand.Execute(null);

            return true;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Pointsman Success Screen", GetType());
        }
    }
}
