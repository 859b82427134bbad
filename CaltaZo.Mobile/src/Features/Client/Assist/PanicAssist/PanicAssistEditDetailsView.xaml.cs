/*
 * Page whose constructor resolves an analytics service from the app container, builds its XAML
 * content, then applies bindings and hooks contact-caching events.
 */
using CaltaZo.Mobile.Services.Analytics;
using Prism.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public partial class PanicAssistEditDetailsView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public PanicAssistEditDetailsView()
        {
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
            InitializeComponent();
            // Runs after InitializeComponent, which creates the XAML-defined elements.
            SetBindings();
            AddContactCachingEvents();
        }
    }
}
