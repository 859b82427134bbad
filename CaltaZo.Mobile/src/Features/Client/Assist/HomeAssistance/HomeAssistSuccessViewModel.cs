/*
 * Shows the case number and current location received when this screen is navigated to, and offers
 * a command that returns to the root page; Prism supplies the values through Initialize.
 */
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Assist.HomeAssistance
{
    public class HomeAssistSuccessViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;

        private ICommand _okCommand;
        private string _caseNumber;
        private string _currentLocation;

        public string CaseNumber
        {
            get { return _caseNumber; }
            set { SetProperty(ref _caseNumber, value); }
        }

        public string CurrentLocation
        {
            get { return _currentLocation; }
            set { SetProperty(ref _currentLocation, value); }
        }

        /// <summary>
        /// Created on first read and reused afterwards, so bindings always get the same command
        /// instance.
        /// </summary>
        public ICommand OkCommand => _okCommand ??= new AsyncCommand(
            () => _navigationService.GoBackToRootAsync());

        public HomeAssistSuccessViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Assigns through the properties rather than the fields so that SetProperty raises change
        /// notifications for bound views.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            CaseNumber = parameters.GetValue<string>("CaseNumber");
            CurrentLocation = parameters.GetValue<string>("CurrentLocation");
        }
    }
}
