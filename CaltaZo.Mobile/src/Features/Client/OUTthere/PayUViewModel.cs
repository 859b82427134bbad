/*
 * Holds the state behind the PayU payment page. Initialize takes an OUTthereInformation from the
 * navigation parameters, except on back navigation, and exposes its PaymentURL as URL. PayUView
 * runs GetPaymentStatusCommand or ShowFailureCommand when the web view reaches the completed or
 * cancelled URL. Each command sets Status on the shared OUTthereInformation and navigates to a
 * result view, passing that same object where the view takes it. ReloadCommand raises a change on
 * URL again without altering it. Every analytics event is tagged with the policy code.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Global;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class PayUViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly OUTtherePolicyService _outTherePolicyService;
        /// <summary>
        /// Set only in Initialize; all three commands dereference it, so they need Initialize to
        /// have run with an "OUTthereInformation" parameter.
        /// </summary>
        private OUTthereInformation _outThereInformation;
        public ICommand GetPaymentStatusCommand { get; }
        public ICommand ShowFailureCommand { get; }
        private string _url;

        public PayUViewModel(
            OUTtherePolicyService outTherePolicyService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _outTherePolicyService = outTherePolicyService;
            GetPaymentStatusCommand = new AsyncCommand(GetPaymentStatus);
            ShowFailureCommand = new AsyncCommand(ShowFailure);
            ReloadCommand = new AsyncCommand(ReloadPaymentURL);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("OUTthere PayU View", "OUTthere");

            // On back navigation the stored information and URL are kept, not read again from
            // parameters.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _outThereInformation = parameters.GetValue<OUTthereInformation>("OUTthereInformation");

                // Going through the URL setter raises PropertyChanged so the bound view picks up
                // the payment page.
                URL = _outThereInformation.PaymentURL;
            }
        }

        public string URL
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        public ICommand ReloadCommand { get; set; }
        /// <summary>
        /// PayUView reads this to compare each web navigation against the completed and cancelled
        /// URLs.
        /// </summary>
        public OUTthereInformation OutThereInformation => _outThereInformation;

        private async Task ShowFailure()
        {
            _analyticsService.TrackEvent("OUTthere Payment Cancelled", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

            // The status is changed on the same instance that FailureView receives, so that view
            // sees Cancelled.
            _outThereInformation.Status = PolicyStatus.Cancelled;

            await _navigationService.NavigateAsync<FailureView>(new NavigationParameters { { "OUTthereInformation", _outThereInformation } }, true);
        }

        private async Task GetPaymentStatus()
        {
            _analyticsService.TrackEvent("OUTthere Payment Status Changed", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

            try
            {
                await ShowLoading("Get payment status...");

                // Asks the policy service for the payment outcome of this policy code instead of
                // trusting the web page.
                var paymentResult = await _outTherePolicyService.GetOUTtherePaymentStatusResult(_outThereInformation.PolicyCode);

                // Stored before the switch so whichever view is opened next receives the updated
                // status.
                _outThereInformation.Status = paymentResult.PolicyStatus;

                // Paid goes to SuccessView; New, Cancelled and Failed go to FailureView; Pending
                // goes to RequestPendingView. Any other status opens no view and only hides the
                // loading indicator.
                switch (paymentResult.PolicyStatus)
                {
                    case PolicyStatus.Paid:

                        _analyticsService.TrackEvent("OUTthere Payment Succeeded", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

                        // SuccessView gets a fixed heading and message, not the
                        // OUTthereInformation object.
                        await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                        {
                            {"Heading", "You're covered!"},
                            {"Message", "Your payment was successful."}
                        }, false);

                        break;
                    case PolicyStatus.New:
                    case PolicyStatus.Cancelled:
                    case PolicyStatus.Failed:

                        _analyticsService.TrackEvent("OUTthere Payment Failed", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

                        await _navigationService.NavigateAsync<FailureView>(new NavigationParameters { { "OUTthereInformation", _outThereInformation } }); 

                        break;
                    case PolicyStatus.Pending:

                        _analyticsService.TrackEvent("OUTthere Payment Pending", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

                        await _navigationService.NavigateAsync<RequestPendingView>(new NavigationParameters { { "OUTthereInformation", _outThereInformation } });

                        break;
                }

                await HideLoading();
            }
            catch (Exception ex)
            {
                // Any exception, whether from the status call or from navigation, ends here and is
                // shown with a generic heading.
                await _navigationService.ShowErrorAsync(ex, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                // Runs on every path, so the loading indicator is cleared even when an exception
                // was caught.
                await HideLoading();
            }
        }

        private async Task ReloadPaymentURL()
        {
            _analyticsService.TrackEvent("OUTthere Refresh PayU Page", new System.Collections.Generic.Dictionary<string, object>() { { "Policy Code", _outThereInformation.PolicyCode } });

            await ShowLoading("Reloading...");

            // URL keeps its value; raising PropertyChanged only makes the bindings read it again,
            // so the bound web view can load the payment page afresh.
            RaisePropertyChanged("URL");

            await HideLoading();
        }
    }
}
