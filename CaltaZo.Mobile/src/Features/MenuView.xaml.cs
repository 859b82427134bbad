/*
 * Menu page whose two lists clear their selection after every pick; each time it appears, it
 * resets a "profile_view" navigation route on the shared analytics service before logging the
 * screen.
 */
using Xamarin.Forms;


namespace CaltaZo.Mobile.Features
{
    public partial class MenuView : ContentPage
    {
        private readonly Services.Analytics.IAnalyticsService _analyticsService;
        public MenuView()
        {
            InitializeComponent();
            _analyticsService = App.AppContainer.Resolve<Services.Analytics.IAnalyticsService>();
            SecondaryMenu.ItemSelected += SecondaryMenu_ItemSelected;
            MainMenu.ItemSelected += MainMenu_ItemSelected;
        }

        void MainMenu_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection removes the highlight, so the same row can be picked again.
            MainMenu.SelectedItem = null;
        }

        void SecondaryMenu_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            SecondaryMenu.SelectedItem = null;
        }

       

        protected override void OnAppearing()
        {
            // The cast throws if the container supplies any other analytics implementation.
            var combinedAnalyticsService = (Services.Analytics.CombinedAnalyticsService)_analyticsService;
            // Only "profile_view" is rewritten, and before TrackScreen runs; other routes stay
            // unchanged.
            if(combinedAnalyticsService.NavigationRoute == "profile_view")
            {
                combinedAnalyticsService.NavigationRoute = "burger_menu";
            }
            _analyticsService.TrackScreen("Menu Screen", GetType());
        }


    }
}
