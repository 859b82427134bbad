/*
 * Code-behind for a pet details page. The constructor loads the XAML, keeps the analytics service,
 * blanks the back button title, and swaps the Shell back button for a custom icon whose command
 * pops this page off the navigation stack. Each time the page appears, it records a screen view.
 */
using Xamarin.Forms.Xaml;
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetDetailsView
    {
        readonly IAnalyticsService _analyticsService;

        public PetDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            Shell.SetBackButtonBehavior(this, new BackButtonBehavior
            {
                Command = new Command(async () => await OnBackPressed()),
                IconOverride = "BackButtonNavigationBar",
            });
        }

        private Task OnBackPressed()
        {
            return Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This is reported on every appearance, not just the first, so returning to this page
            // records another screen view.
            _analyticsService.TrackScreen("Pet Details Screen", GetType());
        }
    }
}
