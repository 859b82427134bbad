/*
 * Groups the analytics, page navigation, popup navigation and dialog services with a Source string
 * into one object that can be handed around as a single value.
 */
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Services.ServiceHelpers
{
    public class ServiceProvider
    {
        public IAnalyticsService AnalyticsService { get; set; }
        public INavigationService NavigationService { get; set; }

        public IPopupNavigation PopupNavigation { get; set; }
        
        public IDialogService DialogService { get; set; }
        
        public string Source { get; set; }

        /// <summary>
        /// Leaves all five properties null, so callers using it must set the ones they read; the
        /// other constructor assigns each argument straight to its property.
        /// </summary>
        public ServiceProvider()
        {
        }

        public ServiceProvider(IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, IDialogService dialogService, string source)
        {
            AnalyticsService = analyticsService;
            NavigationService = navigationService;
            PopupNavigation = popupNavigation;
            DialogService = dialogService;
            Source = source;
        }
    }
}
