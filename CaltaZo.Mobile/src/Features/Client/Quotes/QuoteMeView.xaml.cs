/*
 * Code-behind for a XAML-compiled Xamarin.Forms page that logs a screen view to an injected
 * analytics service each time the page appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuoteMeView
    {
        private readonly IAnalyticsService _analyticsService;

        public QuoteMeView(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // GetType() gives the runtime type, so a subclass reports its own type under the same
            // screen name.
            _analyticsService.TrackScreen("Quote Me Screen", GetType());
        }
    }
}
