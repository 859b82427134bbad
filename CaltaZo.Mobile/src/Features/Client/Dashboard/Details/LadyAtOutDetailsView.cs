/*
 * Details page that reports a screen view to the injected analytics service each time it appears,
 * and clears list row selections as soon as they are made.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LadyAtOutDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public LadyAtOutDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, not only the first, so returning to this page is tracked
            // again.
            _analyticsService.TrackScreen("Lady At Out Details Screen", GetType());
        }

        /// <summary>
        /// Clearing the selection removes the highlight and lets the same row be selected again.
        /// </summary>
        private void Handle_ItemTapped(object sender, SelectedItemChangedEventArgs selectedItemChangedEventArgs)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
