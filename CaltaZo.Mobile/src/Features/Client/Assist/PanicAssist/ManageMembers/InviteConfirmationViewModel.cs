/*
 * Shows the invitees chosen earlier and, on confirmation, hands control back to the screen that
 * opened this one through a callback it supplied. Initialize reads both the callback and the list
 * from navigation parameters, so it has to run before DoneCommand fires. Cancel only navigates
 * back.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
    public class InviteConfirmationViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Supplied under the "OnContinue" key. It receives this screen's navigation service, so
        /// the caller decides where to go after sending.
        /// </summary>
        private Func<INavigationService, Task> _onContinue;

        private List<Invitee> _invitees;
        public List<Invitee> Invitees
        {
            get { return _invitees; }
            set { SetProperty(ref _invitees, value); }
        }

        public ICommand DoneCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public InviteConfirmationViewModel(IPopupNavigation popupNavigation, INavigationService navigationService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            DoneCommand = new AsyncCommand(SendInvites);
            CancelCommand = new AsyncCommand(Cancel);
        }

        private async Task Cancel()
        {
            await _navigationService.GoBackAsync();
        }

        public void Initialize(INavigationParameters parameters)
        {
            _onContinue = parameters.GetValue<Func<INavigationService, Task>>("OnContinue");
            // The parameter key is the property name, "Invitees".
            Invitees = parameters.GetValue<List<Invitee>>(nameof(Invitees));
        }
        
        private Task SendInvites()
        {
            // Returns the callback's task unawaited, so the command awaits the caller's work
            // directly.
            return _onContinue(_navigationService);
        }
    }
}
