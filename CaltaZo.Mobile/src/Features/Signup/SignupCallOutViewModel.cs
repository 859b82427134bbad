/*
 * Shows a signup call-out message and offers either a phone call to client care or a cancel.
 * Initialize takes the message text and a PageBehaviour from the navigation parameters. Both
 * commands end by leaving the page, and that stored behaviour decides how. The call command opens
 * the dialer first, then follows the cancel path.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Essentials;
using CaltaZo.Mobile.Features.Global;

namespace CaltaZo.Mobile.Features.Signup
{
    public class SignupCallOutViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Set in Initialize; decides whether leaving pops one page or returns to the root.
        /// </summary>
        private PageBehaviour _behaviour;
        private string _message;

        public ICommand CallOUTCommand { get; }
        public ICommand CancelCommand { get; }

        public SignupCallOutViewModel(IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base (popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;

            CallOUTCommand = new AsyncCommand(OnCallCaltazoAsync);
            CancelCommand = new AsyncCommand(OnCancelAndProceed);
        }

        public void Initialize(INavigationParameters parameters)
        {
            Message = parameters.GetValue<string>("Description");
            _behaviour = parameters.GetValue<PageBehaviour>("Behaviour");
        }

        public string Message
        {
            get => _message;
            // SetProperty raises change notification so a bound view shows the new message.
            set => SetProperty(ref _message, value);
        }

        private async Task OnCallCaltazoAsync()
        {
            // Builds a tel: URI from the configured client-care number, so the platform opens its
            // dialer.
            await Launcher.OpenAsync(new Uri("tel:" + AppSettings.TelephoneNumbers.PhoneClientCare));
            // Reuses the cancel path so placing a call also leaves this page.
            await OnCancelAndProceed();
        }

        private Task OnCancelAndProceed()
        {
            switch (_behaviour)
            {
                case PageBehaviour.Pop:
                    return _navigationService.GoBackAsync();
                case PageBehaviour.BackToRoot:
                    return _navigationService.GoBackToRootAsync();
                default:
                    // Any behaviour other than Pop, including a value not listed, returns to
                    // the root.
                    return _navigationService.GoBackToRootAsync();
            }
        }
    }
}
