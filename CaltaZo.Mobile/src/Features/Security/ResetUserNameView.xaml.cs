/*
 * A Xamarin.Forms page, with its XAML compiled at build time, that keeps an injected analytics
 * service and reports a screen view each time the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Security
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetUserNameView : ContentPage
    {
        private IAnalyticsService _analyticsService;
        public ResetUserNameView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returning to this page, so each visit logs one
            // screen view along with this page's runtime type.
            _analyticsService.TrackScreen("Change Username Screen", GetType());
        }
    }
}
