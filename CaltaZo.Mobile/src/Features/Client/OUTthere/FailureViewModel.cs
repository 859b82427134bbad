/*
 * Drives the screen shown after a policy payment fails or is cancelled. Navigation supplies the
 * policy information, whose status picks the heading and message text. Retry requests a fresh
 * payment URL and opens the payment page with the updated information, while cancel logs the
 * choice and goes back. Until Initialize runs, both texts are read from a default information
 * object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class FailureViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly OUTtherePolicyService _outTherePolicyService;
        /// <summary>
        /// Starts as a new default instance so the Heading and Message getters have an object to
        /// read before Initialize replaces it.
        /// </summary>
        private OUTthereInformation _outThereInformation;

        public ICommand RetryCommand { get; }
        public ICommand CancelCommand { get; }

        public FailureViewModel(
            IAnalyticsService analyticsService,
            OUTtherePolicyService outTherePolicyService,
            INavigationService navigationService, 
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _outTherePolicyService = outTherePolicyService;
            _outThereInformation = new OUTthereInformation();
            RetryCommand = new AsyncCommand(RetryPayment);
            CancelCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("OUTthere Payment Failed View", "OUTthere");
            _outThereInformation = parameters.GetValue<OUTthereInformation>("OUTthereInformation");

            // Raising these notifications after the replacement makes bound views re-read the text
            // chosen by the new status.
            RaisePropertyChanged(nameof(Heading));
            RaisePropertyChanged(nameof(Message));
        }

        public string Heading
        {
            get
            {
                // Only a Cancelled status gets the cancellation wording; every other status falls
                // through to the generic failure text.
                if (_outThereInformation.Status == PolicyStatus.Cancelled)
                    return "Payment cancelled";
                return "Payment unsuccessful";
            }
        }

        public string Message
        {
            get
            {
                if (_outThereInformation.Status == PolicyStatus.Cancelled)
                    return "The payment has been cancelled. To ensure that you're not without cover, please retry payment.";
                return "There seems to have been a problem processing your payment, please try again.";
            }
        }

        private async Task RetryPayment()
        {
            try
            {
                await ShowLoading("Getting payment instructions...");
                // The stored completed URL, cancelled URL and policy code are reused, so a retry
                // fetches a new redirect for the same policy.
                var outThereResult = await _outTherePolicyService.GetOUTtherePaymentURL(_outThereInformation.CompletedURL, _outThereInformation.CancelledURL, _outThereInformation.PolicyCode);
                _analyticsService.TrackEvent("OUTthere Payment Retried", new Dictionary<string, object> {{"Policy Code", _outThereInformation.PolicyCode}});
                // The same information object is updated and passed on, so the payment page gets
                // the new URL together with the original URLs and code.
                _outThereInformation.PaymentURL = outThereResult.RedirectURL;
                await _navigationService.NavigateAsync<PayUView>(new NavigationParameters { { "OUTthereInformation", _outThereInformation } });
                await HideLoading();
            }
            catch (System.Exception exception)
            {
                await _navigationService.ShowErrorAsync(exception);
            }
            finally{
                // Runs on both paths, so the loading indicator is also hidden after an error has
                // been shown.
                await HideLoading();
            }
        }

        private async Task Cancel()
        {
            // Cancelling only logs and returns to the previous page; the policy service is not
            // called.
            _analyticsService.TrackEvent("OUTthere Payment Cancelled", new Dictionary<string, object> { { "Policy Code", _outThereInformation.PolicyCode } });
            await _navigationService.GoBackAsync();
        }
    }
}
