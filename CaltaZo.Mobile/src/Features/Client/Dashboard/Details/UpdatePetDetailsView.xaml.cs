/*
 * Xamarin.Forms page whose compiled XAML is built in the constructor; every time it appears, it
 * reports a screen view to the injected analytics service.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class UpdatePetDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public UpdatePetDetailsView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // GetType gives the runtime type, so a subclass would report its own type under this
            // same screen name.
            _analyticsService.TrackScreen("Update pet details Screen", GetType());
        }
    }
}
