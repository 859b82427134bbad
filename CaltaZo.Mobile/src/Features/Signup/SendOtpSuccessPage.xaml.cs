/*
 * Shows the OTP-sent confirmation page and logs a screen view through the injected analytics
 * service whenever it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendOtpSuccessPage : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SendOtpSuccessPage(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Fires on each appearance, so navigating back logs again; GetType reports the runtime
            // type, including any subclass.
            _analyticsService.TrackScreen("Send OTP Success Screen", this.GetType());
        }
    }
}
