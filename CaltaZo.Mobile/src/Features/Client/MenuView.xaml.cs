/*
 * Shows the menu page: resolves the analytics service from the app container when constructed,
 * clears each list's selection as soon as it is made, and reports a screen view every time the
 * page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public MenuView()
        {
            InitializeComponent();

            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
            SecondaryMenu.ItemSelected += SecondaryMenu_ItemSelected;
            MainMenu.ItemSelected += MainMenu_ItemSelected;
        }

        private void MainMenu_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection raises ItemSelected again with a null item, which changes
            // nothing, and lets the same row be selected again.
            MainMenu.SelectedItem = null;
        }

        private void SecondaryMenu_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            SecondaryMenu.SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so each return to the menu is tracked again.
            _analyticsService.TrackScreen("Menu Screen", GetType());
        }
    }
}
