/*
 * Backs an information screen whose single command returns the user to the root of the navigation
 * stack. The constructor wraps the async method in an AsyncCommand once, so bindings see one fixed
 * command instance.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
    public class SmartDriveInfoThirdViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;

        public ICommand WhatIsSmartDriveCommand { get; }

        public SmartDriveInfoThirdViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            WhatIsSmartDriveCommand = new AsyncCommand(WhatIsSmartDrive);
        }

        /// <summary>
        /// Awaits the root navigation and ignores the navigation result it returns.
        /// </summary>
        private async Task WhatIsSmartDrive()
        {
            await _navigationService.GoBackToRootAsync();
        }
    }
}
