/*
 * Code-behind for an OTP page that builds its XAML layout, blanks its back-button title, and logs
 * a screen view to the injected analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    [ExcludeFromCodeCoverage]
    public partial class OTPGenericView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public OTPGenericView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
            // An empty title leaves pages pushed on top of this one with a back button that shows
            // no text.
            NavigationPage.SetBackButtonTitle(this, "");
        }

        protected override void OnAppearing() => _analyticsService.TrackScreen("OTP Screen", this.GetType());
    }
}
