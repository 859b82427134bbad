/*
 * Code-behind for a Xamarin.Forms page that gets an analytics service from the app container, then
 * loads the page's XAML layout.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public partial class PanicAssistSendInviteView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public PanicAssistSendInviteView()
        {
            // App.AppContainer must already be set up before this page is created, because the
            // service is resolved here during construction.
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
            InitializeComponent();
        }
    }
}
