/*
 * Xamarin.Forms page code-behind that gets an analytics service from the app container and reports
 * a screen view each time the page appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    [ExcludeFromCodeCoverage]
    public partial class SelectClaimView
    {
        private readonly IAnalyticsService _analyticsService;

        public SelectClaimView()
        {
            // The service is resolved before the XAML components are built, so the field is
            // already set when OnAppearing runs.
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Select Claim Type Screen", GetType());
        }
    }
}
