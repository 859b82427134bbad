/*
 * Profile page that builds its XAML layout and reports a screen view to the injected analytics
 * service whenever it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProfileView : ContentPage
	{
		private IAnalyticsService _analyticsService;
		public ProfileView(IAnalyticsService analyticsService)
		{
			InitializeComponent();
			_analyticsService = analyticsService;
		}

        protected override void OnAppearing()
        {
            // Fires on every appearance, so returning to this page logs another view.
            _analyticsService.TrackScreen("User Profile Screen", GetType());
        }
    }
}
