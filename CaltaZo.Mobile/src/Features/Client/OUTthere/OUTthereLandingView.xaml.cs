/*
 * Xamarin.Forms page that reports a screen view to the injected analytics service each time it
 * appears, passing a fixed screen name and its own runtime type.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OUTthereLandingView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public OUTthereLandingView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            InitializeComponent();

            // Sets the back button label shown on pages pushed on top of this one.
            NavigationPage.SetBackButtonTitle(this, "Back");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _analyticsService.TrackScreen($"OUTthere Landing Screen", GetType());
        }
    }
}
