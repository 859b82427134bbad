/*
 * Code-behind for the subcategory selection page: it records a screen view with analytics each
 * time the page appears and clears the list selection after each tap.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    [ExcludeFromCodeCoverage]
    public partial class SubcategoryView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SubcategoryView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("OTH Select Subcategory Screen", GetType());
        }

        /// <summary>
        /// Setting SelectedItem to null after a tap means no row is left shown as selected.
        /// </summary>
        private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
