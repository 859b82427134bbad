/*
 * Compiled-XAML page that reports a "Tooltip Screen" view to the injected analytics service
 * whenever it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToolTipView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public ToolTipView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Fires on every appearance, not once per construction; GetType() gives the runtime
            // type, so a subclass reports itself.
            _analyticsService.TrackScreen("Tooltip Screen", GetType());
        }
    }
}
