/*
 * Backs a screen whose only action is a command that navigates to SmartDriveInfoThirdView through
 * the injected Prism navigation service, while the popup navigation dependency goes straight to
 * BaseViewModel.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
    public class SmartDriveInfoSecondViewModel : BaseViewModel
    {
        readonly INavigationService _navigationService;
        public ICommand WhatIsSmartDriveCommand { get; }

        public SmartDriveInfoSecondViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;

            // Created once here, so the getter-only property always returns this same instance.
            WhatIsSmartDriveCommand = new AsyncCommand(WhatIsSmartDrive);
        }

        /// <summary>
        /// Awaiting the navigation means the command's task completes only after NavigateAsync
        /// finishes.
        /// </summary>
        async Task WhatIsSmartDrive()
        {
            await _navigationService.NavigateAsync<SmartDriveInfoThirdView>();
        }

    }
}
