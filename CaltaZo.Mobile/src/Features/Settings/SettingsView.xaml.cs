/*
 * Settings page that reports a screen view to analytics each time it appears and snaps its slider
 * to multiples of 60.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Settings
{
    public partial class SettingsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public SettingsView()
        {
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();

            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _analyticsService.TrackScreen("Settings Screen", GetType());
        }

        private void Slider_OnValueChanged(object sender, ValueChangedEventArgs e)
        {
            var current = e.NewValue;
            // Rounds to the nearest multiple of 60, for example 100 becomes 120. Midpoints round
            // to even by default, so 150 gives 120.
            var result = System.Math.Round(current / 60);
            ((Slider)sender).Value = result * 60;
        }
    }
}
