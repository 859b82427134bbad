/*
 * Code-behind for a XAML page that sets the back-button text for pages pushed above it and reports
 * a screen view to the injected analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    [ExcludeFromCodeCoverage]

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BeneficiaryView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public BeneficiaryView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;

            InitializeComponent();

            NavigationPage.SetBackButtonTitle(this, "Back");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on each appearance, so returning to this page from another logs another view.
            _analyticsService.TrackScreen("OUTthere Beneficiary Details Screen", GetType());
        }
    }
}
