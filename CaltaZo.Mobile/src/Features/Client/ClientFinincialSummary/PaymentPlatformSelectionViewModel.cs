/*
 * Backs a screen where the user picks one of several ways to pay a missed payment. Initialize
 * fills the option list, the two outcome commands and three identifiers from the navigation
 * parameters. Selecting an option first logs an analytics event built from those identifiers. If
 * the option carries a URL, it then opens EmbeddedWebView on it, handing over the outcome
 * commands. Initialize must run before any selection, because the event and the navigation both
 * read the fields it sets.
 */
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.MissedPayments;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static CaltaZo.Mobile.Services.Api.MissedPayments.GetPaymentLinkResult;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    public class PaymentPlatformSelectionViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Holds the same injected analytics service cast to its concrete type, because only that
        /// type exposes the NavigationRoute used in the event data.
        /// </summary>
        private readonly CombinedAnalyticsService _combinedAnalyticsService;

        private string _paymentId;
        private string _policyNumber;
        private string _products;

        public List<PaymentOption> PaymentOptions
        {
            get => _paymentOptions;
            set => SetProperty(ref _paymentOptions, value);
        }

        private List<PaymentOption> _paymentOptions;
        /// <summary>
        /// These are never executed in this class. They are received from the caller and passed
        /// through to the web view, so that the caller decides what follows success or failure.
        /// </summary>
        private AsyncCommand<INavigationService> _successCommand;
        private AsyncCommand<INavigationService> _failureCommand;

        public System.Windows.Input.ICommand PaymentSelectedCommand { get; set; }

        public PaymentPlatformSelectionViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _combinedAnalyticsService = _analyticsService as CombinedAnalyticsService;
            // The command is typed on PaymentOption, so whatever a binding passes as the parameter
            // is treated as the selected option.
            PaymentSelectedCommand = new AsyncCommand<PaymentOption>(GoToPaymentGateway);
        }

        public void Initialize(INavigationParameters parameters)
        {
            PaymentOptions = parameters.GetValue<List<PaymentOption>>("PaymentOptions");
            _successCommand = parameters.GetValue<AsyncCommand<INavigationService>>("SuccessCommand");
            _failureCommand = parameters.GetValue<AsyncCommand<INavigationService>>("FailureCommand");
            _paymentId = parameters.GetValue<string>("PaymentId");
            _policyNumber = parameters.GetValue<string>("PolicyNumber");
            _products = parameters.GetValue<string>("Products");
        }

        private async Task GoToPaymentGateway(PaymentOption selectedPaymentOption)
        {
            // Tracking happens before the URL check, so an option without a URL is still recorded
            // as a selection.
            _analyticsService.TrackEvent("continue_to_payment_platform", new Dictionary<string, object>
            {
                { "feature", "client_financial_summary_page" },
                { "policy_number", _policyNumber },
                { "type", "missed_payment" },
                { "route", _combinedAnalyticsService.NavigationRoute },
                { "payment_id", _paymentId },
                { "product", _products },
                { "selected_option", selectedPaymentOption.PaymentName }
            });

            // A blank or whitespace URL ends the selection silently: nothing is shown and neither
            // outcome command runs.
            if(string.IsNullOrWhiteSpace(selectedPaymentOption.PaymentUrl))
            {
                return;
            }

            // The success command is passed as ContinueCommand and the failure command as
            // CancelCommand. The three URL fragments go to the web view next to them.
            var navigationParameters = new NavigationParameters
            {
                { "Title", "Missed Payment" },
                { "StartUrl", selectedPaymentOption.PaymentUrl },
                { "ContinueCommand", _successCommand },
                { "AnalyticsEvent", "embedded_view_opened" },
                { "ContinueUrl", "processing-payment/success" },
                { "CancelUrl", "payatState=FAILED" },
                { "FailedUrl", "processing-payment/failed" },
                { "CancelCommand", _failureCommand },
                { "AnalyticsEventData", new Dictionary<string, object> { { "name", "missed_payments" } } },
                { "HideNavigationBar", true }
            };

            await NavigationServiceExtensions.NavigateAsync<EmbeddedWebView>(_navigationService, navigationParameters, false, false);
        }
    }
}
