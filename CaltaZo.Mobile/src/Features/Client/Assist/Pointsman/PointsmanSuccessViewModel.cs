/*
 * Backs the success page. Prism passes in a "CurrentLocation" navigation parameter through
 * Initialize, and it is stored in a bindable property. The OK command then takes navigation back
 * to the root of the stack.
 */
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Windows.Input;
using Xamarin.Forms;


namespace CaltaZo.Mobile.Features.Client.Assist.Pointsman
{

    public class PointsmanSuccessViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private string _currentLocation;
        private ICommand _okCommand;

        public string CurrentLocation
        {
            get { return _currentLocation; }
            set { SetProperty(ref _currentLocation, value); }
        }

        /// <summary>
        /// Built on first read and then cached, so every binding gets the same command instance.
        /// </summary>
        public ICommand OkCommand => _okCommand ?? (_okCommand = new AsyncCommand(() => _navigationService.GoBackToRootAsync()));

        public PointsmanSuccessViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The value goes through the property setter, so SetProperty notifies bound views.
            CurrentLocation = parameters.GetValue<string>("CurrentLocation");
        }
    }
}
