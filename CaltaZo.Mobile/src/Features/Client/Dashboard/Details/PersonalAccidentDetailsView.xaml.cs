/*
 * Page code-behind that logs a screen view on each appearance and clears list selection after a
 * tap.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalAccidentDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public PersonalAccidentDetailsView
            (
            IAnalyticsService analyticsService
            )
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Fires on every appearance, so returning to the page logs another view.
            _analyticsService.TrackScreen("Personal Accident Details Screen", GetType());
        }

        /// <summary>
        /// Sender is cast to ListView; nulling SelectedItem removes the highlight so the same row
        /// can be chosen again.
        /// </summary>
        private void Handle_ItemTapped(object sender, SelectedItemChangedEventArgs selectedItemChangedEventArgs)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
