/*
 * Xamarin.Forms page for a pending OUTthere payment that hides the navigation bar and reports a
 * screen view to the injected analytics service.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere {

    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestPendingView : ContentPage {
        private IAnalyticsService _analyticsService;

        public RequestPendingView(IAnalyticsService analyticsService) {
            _analyticsService = analyticsService;

            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // Runs on each appearance, including returns to this page, so one visit can log
            // several screen views.
            _analyticsService.TrackScreen($"OUTthere Payment Pending Screen", GetType());
        }
    }
}
