/*
 * View model for the first SmartDrive info screen: Prism's initialization step records a
 * content-view analytics event, and one bindable command moves on to the second info screen.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
    public class SmartDriveInfoFirstViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;

        public SmartDriveInfoFirstViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            // Wraps the navigation method in an asynchronous command so the view can bind to it.
            WhatIsSmartDriveCommand = new AsyncCommand(WhatIsSmartDrive, null);
        }

        public ICommand WhatIsSmartDriveCommand { get; }

        public void Initialize(INavigationParameters parameters)
        {
            // Prism calls this when the page is navigated to, so the event is logged on each
            // visit; the navigation parameters are ignored.
            _analyticsService.TrackContentViewEvent("SmartDrive", "SmartDrive info", null);
        }

        private async Task WhatIsSmartDrive()
        {
            // No parameters are passed to the second info screen.
            await _navigationService.NavigateAsync<SmartDriveInfoSecondView>(null, false, false);
        }
    }
}
