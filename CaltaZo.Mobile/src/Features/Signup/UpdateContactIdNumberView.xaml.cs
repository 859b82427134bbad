/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML, keeps an injected analytics
 * service and reports a screen view whenever the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated code by Xamarin, todo: maybe fix?")]
    public partial class UpdateContactIdNumberView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public UpdateContactIdNumberView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;

            // An empty title makes the back button on pages pushed above this one show no text.
            NavigationPage.SetBackButtonTitle(this, string.Empty);
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so navigating back here logs another view.
            _analyticsService.TrackScreen("Signup Update RSA ID Number screen", GetType());
        }
    }
}
