/*
 * A Xamarin.Forms roadside assistance page that builds its compiled XAML layout and reports a
 * screen view to an injected analytics service each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace CaltaZo.Mobile.Features.Client.Assist.RoadAssistance
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoadAssistView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public RoadAssistView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // The screen is logged under a fixed name plus the page's runtime type, before the
            // base appearing logic runs.
            _analyticsService.TrackScreen("Roadside Assistance Screen", GetType());
            base.OnAppearing();
        }
    }
}
