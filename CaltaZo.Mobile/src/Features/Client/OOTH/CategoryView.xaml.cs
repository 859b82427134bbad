/*
 * Xamarin.Forms page that reports a screen view to the injected analytics service whenever it
 * appears, and clears the selection in its lists after each tap.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public CategoryView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // OnAppearing runs on every return to this page, so the screen is tracked each time,
            // not once.
            _analyticsService.TrackScreen("OTH Select Category Screen", this.GetType());
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null; //un-select the row
        }

        /// <summary>
        /// Same reset as Handle_ItemTapped, for a second list, so tapped rows don't stay
        /// highlighted.
        /// </summary>
        void Handle_ItemTapped_Search(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null; //un-select the row
        }
    }
}
