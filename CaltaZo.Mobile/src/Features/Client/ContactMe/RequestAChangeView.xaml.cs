/*
 * A Xamarin.Forms page built from compiled XAML that reports a screen view to the injected
 * analytics service each time it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ContactMe
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestAChangeView : ContentPage
    {
        private IAnalyticsService _analyticsService;
        public RequestAChangeView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // GetType() gives the runtime type, so a subclass would report under its own type with
            // the same label.
            _analyticsService.TrackScreen("Request a change Screen", GetType());
        }
    }
}
