/*
 * Shows a client's missed premium payments and handles paying one of them. InitializeAsync loads
 * the list, either from a JSON array passed in navigation parameters or from the missed-payments
 * service. It then fills each payment's display product names and records a view event.
 * MakePayment stores the chosen payment in _currentPayment, asks the service for a payment link
 * and opens the payment platform selection page, handing it the success and failure commands.
 * Those commands call back into CompletePayment, which marks the payment as paid or sets a failure
 * message, then navigates on. The banking-details action also reads _currentPayment, so a payment
 * must have been chosen first.
 */
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.MissedPayments;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    public class MissedPaymentsViewModel : BaseViewModel, IInitializeAsync
    {
        #region Private fields

        private readonly IMissedPaymentsService _missedPaymentsService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly CombinedAnalyticsService _combinedAnalyticsService;
        /// <summary>
        /// Running comma-separated totals built by SetAnalyticsData; they are only ever appended
        /// to, so a second initialization extends them rather than replacing them.
        /// </summary>
        private readonly StringBuilder _allProductsSb = new StringBuilder();
        private readonly StringBuilder _paymentPeriodSb = new StringBuilder();
        private readonly StringBuilder _policyNumberSb = new StringBuilder();

        private ObservableCollection<MissedPayment> _missedPayments;
        private bool _paymentComplete;
        private bool _paymentFailed;
        /// <summary>
        /// Set by MakePayment and read by CompletePayment and NavigateToBankingDetails; it stays
        /// null until a payment has been chosen.
        /// </summary>
        private MissedPayment _currentPayment;
        private string _failedPaymentMessage;
        /// <summary>
        /// Handed to the payment platform page, which invokes it with its own navigation service;
        /// CompletePayment uses that service for the failure route and for the feedback page's
        /// continue callback.
        /// </summary>
        private AsyncCommand<INavigationService> _successCommand { get; }
        private AsyncCommand<INavigationService> _failureCommand { get; }

        #endregion


        #region Public properties
        public string FailedPaymentMessage
        {
            get => _failedPaymentMessage;
            set => SetProperty(ref _failedPaymentMessage, value);
        }

        public ICommand NavigateToBankingDetailsCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand MakePaymentCommand { get; }

        public bool PaymentComplete
        {
            get => _paymentComplete;
            set => SetProperty(ref _paymentComplete, value);
        }
        public bool PaymentFailed
        {
            get => _paymentFailed;
            set => SetProperty(ref _paymentFailed, value);
        }

        public ObservableCollection<MissedPayment> MissedPayments
        {
            get => _missedPayments;
            set => SetProperty(ref _missedPayments, value);
        }

        #endregion

        #region Constructor

        public MissedPaymentsViewModel(
            IPopupNavigation popupNavigation,
            IMissedPaymentsService missedPaymentsService,
            INavigationService navigationService,
            IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _missedPaymentsService = missedPaymentsService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // The cast gives access to NavigationRoute, which every analytics event in this class
            // reads for its route field.
            _combinedAnalyticsService = _analyticsService as CombinedAnalyticsService;

            MakePaymentCommand = new AsyncCommand<MissedPayment>(MakePayment);
            NavigateToBankingDetailsCommand = new AsyncCommand(NavigateToBankingDetails);
            BackCommand = new AsyncCommand(GoBackCommand);
            // Both commands share one handler, and only the success flag differs; that flag
            // selects the branch in CompletePayment.
            _successCommand = new AsyncCommand<INavigationService>(async (navService) =>
            {
                await CompletePayment(true, navService);
            });


            _failureCommand = new AsyncCommand<INavigationService>(async (navService) =>
            {
                await CompletePayment(false, navService);
            });
        }

        #endregion
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            List<MissedPayment> recentMissedPayments;

            // Payments passed in by the previous page arrive as a JArray and are converted to
            // typed objects, which avoids a service call; otherwise the list is fetched.
            if (parameters != null && parameters.ContainsKey("MissedPayments"))
            {
                recentMissedPayments = parameters.GetValue<JArray>("MissedPayments").ToObject<List<MissedPayment>>();
            }
            else
            {
                var missedPayments = await _missedPaymentsService.GetMissedPayments(new object());
                recentMissedPayments = missedPayments.MissedPayments;
            }

            // On a null list, MissedPayments keeps its previous value, and the event below still
            // fires, sending empty strings from the ?? fallbacks when the collection is null.
            if (recentMissedPayments != null)
            {
                // Must run before the collection is built, so each payment's ProductsValue is
                // filled when the list binds and when a failure message is later composed.
                SetAnalyticsData(recentMissedPayments);

                MissedPayments = new ObservableCollection<MissedPayment>(recentMissedPayments);
            }

            // The products field flattens codes across all payments: payments with codes P1,P2 and
            // P3 give "P1,P2,P3", so the string does not show which payment each code came from.
            _analyticsService.TrackEvent("missed_premium_redirect_view", new Dictionary<string, object>
            {
                { "feature", "client_financial_summary_page" },
                { "policy_number", string.Join(",", MissedPayments?.Select(x => x.PolicyNumber) ?? new List<string>()) },
                { "products", string.Join(",", MissedPayments?.Select(x => string.Join(",", x.Products.Select(y => y.ProductCode))) ?? new List<string>()) },
                { "type", "missed_payment" },
                { "route", _combinedAnalyticsService.NavigationRoute },
                { "payment_id", string.Join(",", MissedPayments?.Select(x => x.DrSourceKey) ?? new List<string>()) },
            });
        }

        /// <summary>
        /// Joins product names with ", " per payment into ProductsValue and appends names, periods
        /// and policy numbers to the shared builders. A separator is added only when the target
        /// builder already has non-blank text, so products named Life and Funeral give "Life,
        /// Funeral" with no leading comma.
        /// </summary>
        private void SetAnalyticsData(List<MissedPayment> missedPayments)
        {
            var productSb = new StringBuilder();

            foreach (var missedPayment in missedPayments)
            {
                // Reset per payment so ProductsValue holds only this payment's names, while
                // _allProductsSb keeps accumulating across payments.
                productSb.Clear();

                foreach (var product in missedPayment.Products)
                {
                    if (string.IsNullOrWhiteSpace(_allProductsSb.ToString()))
                    {
                        _allProductsSb.Append(product.ProductName);
                    }
                    else
                    {
                        _allProductsSb.Append(", ");
                        _allProductsSb.Append(product.ProductName);
                    }

                    if (string.IsNullOrWhiteSpace(productSb.ToString()))
                    {
                        productSb.Append(product.ProductName);
                    }
                    else
                    {
                        productSb.Append(", ");
                        productSb.Append(product.ProductName);
                    }
                }

                missedPayment.ProductsValue = productSb.ToString();

                // The period and policy builders are appended together, so their entries keep the
                // same order and count; the emptiness test on the period builder decides the
                // separator for both.
                if (string.IsNullOrWhiteSpace(_paymentPeriodSb.ToString()))
                {
                    _paymentPeriodSb.Append(missedPayment.PaymentPeriodStart.ToShortDateString() + " - " + missedPayment.PaymentPeriodEnd.ToShortDateString());
                    _policyNumberSb.Append(missedPayment.PolicyNumber);
                }
                else
                {
                    _paymentPeriodSb.Append(", ");
                    _policyNumberSb.Append(", ");
                    _paymentPeriodSb.Append(missedPayment.PaymentPeriodStart.ToShortDateString() + " - " + missedPayment.PaymentPeriodEnd.ToShortDateString());
                    _policyNumberSb.Append(missedPayment.PolicyNumber);
                }
            }
        }

        private async Task GoBackCommand()
        {
            // Records the back action with the same aggregated fields as the view event before
            // leaving the page.
            _analyticsService.TrackEvent("missed_payments_back", new Dictionary<string, object>
            {
                { "feature", "client_financial_summary_page" },
                { "policy_number", string.Join(",", MissedPayments?.Select(x => x.PolicyNumber) ?? new List<string>()) },
                { "type", "missed_payment" },
                { "route", _combinedAnalyticsService.NavigationRoute },
                { "payment_id", string.Join(",", MissedPayments?.Select(x => x.DrSourceKey) ?? new List<string>()) },
                {
                    "Products", string.Join(",", MissedPayments?.Select(x => string.Join(",", x.Products.Select(y => y.ProductCode))) ?? new List<string>())
                }
            });

            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Product codes are joined with "," and no space, unlike the ", "-separated names in
        /// ProductsValue; a payment with codes A and B yields "A,B".
        /// </summary>
        private string GetProductsForSingleMp(MissedPayment missedPayment) => string.Join(",", missedPayment.Products.Select(x => x.ProductCode));

        private async Task CompletePayment(bool success, INavigationService navigationService)
        {
            // Computed before either branch because both the success and the failure event report
            // the products of the payment being settled.
            var productsToPay = GetProductsForSingleMp(_currentPayment);
            var paymentStatus = "success";
            if (success)
            {
                PaymentComplete = true;
                PaymentFailed = false;

                // The collection is rebuilt rather than edited in place. Assigning a fresh
                // instance through the setter raises a property change for MissedPayments, and the
                // matching payment is flagged before it is re-added, so the bound list redraws
                // with its completed state.
                var missedPayments = MissedPayments;

                MissedPayments = new ObservableCollection<MissedPayment>();

                foreach (var payment in missedPayments)
                {
                    // Matching relies on MissedPayment.Equals, so the flag is set on whichever
                    // items it reports equal to the chosen payment.
                    if (payment.Equals(_currentPayment))
                        payment.PaymentComplete = true;

                    MissedPayments.Add(payment);
                }
            }
            else
            {
                paymentStatus = "failed";
                PaymentFailed = true;
                // Uses ProductsValue, which is only filled by SetAnalyticsData during
                // initialization.
                FailedPaymentMessage = "Your payment for your (" + _currentPayment.ProductsValue + " " + _currentPayment.PolicyNumber + ") has been unsuccessful. Please try again later or contact one of our advisors to avoid any disruption in your cover.";
            }

            _analyticsService.TrackEvent("payment_complete_view", new Dictionary<string, object>
            {
                { "feature", "client_financial_summary_page" },
                { "policy_number", _currentPayment.PolicyNumber },
                { "type", "missed_payment" },
                { "status", paymentStatus },
                { "route", _combinedAnalyticsService.NavigationRoute },
                { "payment_id", _currentPayment.DrSourceKey },
                { "acb_source_key", _currentPayment.AcbSource },
                { "reference", _currentPayment.DrSourceKey },
                { "Products", productsToPay },
            });

            // On success, the feedback page is pushed with an OnContinue callback that returns to
            // the root through the service given to the command. On failure, the relative "../../"
            // URI pops two pages off the navigation stack.
            if (success)
                await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
                {
                    { "FeatureType", FeedbackFeatureType.MissedPayment },
                    { "OnContinue", new Func<INavigationService, Task>(async (navService) => await navigationService.GoBackToRootAsync()) }
                }, false);
            else
                await navigationService.NavigateAsync("../../");
        }

        private async Task MakePayment(MissedPayment missedPayment)
        {
            try
            {
                // The loading indicator is hidden in the finally block, so it is dismissed on the
                // early return, on success and after a logged exception alike.
                await ShowLoading("Loading");
                // Stored before the service call so the success and failure callbacks, which run
                // later from another page, know which payment they settle.
                _currentPayment = missedPayment;

                var products = string.Join(",", _currentPayment.Products.Select(y => y.ProductCode));

                var getPaymentLinkRequest = new GetPaymentLinkRequest
                {
                    PolicyNumber = missedPayment.PolicyNumber,
                    AcbSourceKey = missedPayment.AcbSource
                };

                var paymentLinkResult = await _missedPaymentsService.GetPaymentLink(getPaymentLinkRequest);

                // Stops when the service returns an empty list of payment options; nothing is
                // navigated to and the user stays on this page.
                if (paymentLinkResult?.PaymentOptions?.Count < 1) return;

                _analyticsService.TrackEvent("continue_to_payment_options", new Dictionary<string, object>
                {
                        { "feature", "client_financial_summary_page" },
                        { "policy_number", _currentPayment.PolicyNumber },
                        { "type", "missed_payment" },
                        { "route", _combinedAnalyticsService.NavigationRoute },
                        { "payment_id", _currentPayment.DrSourceKey },
                        { "product", products },
                });

                // The payment page receives the commands themselves rather than results, so the
                // outcome flows back into this view model through CompletePayment.
                var navParams = new NavigationParameters
                {
                    {
                        "PaymentOptions",
                        paymentLinkResult?.PaymentOptions
                    },
                    {
                        "SuccessCommand",
                        _successCommand
                    },
                    {
                        "FailureCommand",
                        _failureCommand
                    },
                    {
                        "PaymentId",
                        _currentPayment.DrSourceKey
                    },
                    {
                        "PolicyNumber",
                        missedPayment.PolicyNumber
                    },
                    {
                        "Products",
                        products
                    }
                };

                await _navigationService.NavigateAsync<PaymentPlatformSelectionView>(navParams, useModalNavigation: false);
            }
            catch (Exception ex)
            {
                // Any failure fetching the link, tracking or navigating is logged and swallowed
                // here, so the command does not throw to the UI.
                Log.Error(ex, $"Something went wrong within the context of the PayAt webview");
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// MakePayment must have run first, since this reads the chosen payment's period, policy
        /// number and products.
        /// </summary>
        private async Task NavigateToBankingDetails()
        {
            // The payment_id field of this event carries the formatted "start - end" period text
            // rather than the source key used by the other events.
            var paymentPeriod = _currentPayment.PaymentPeriodStart.ToShortDateString() + " - " + _currentPayment.PaymentPeriodEnd.ToShortDateString();
            var productsToPay = GetProductsForSingleMp(_currentPayment);

            _analyticsService.TrackEvent("update_banking_details", new Dictionary<string, object>
            {
                { "feature", "client_financial_summary_page" },
                { "policy_number", _currentPayment.PolicyNumber },
                { "type", "missed_payment" },
                { "route", _combinedAnalyticsService.NavigationRoute },
                { "subroute", "processing_payment_page" },
                { "payment_id", paymentPeriod },
                { "Products", productsToPay },
            });

            await _navigationService.NavigateAsync<BankingDetailsView>();
        }
    }
}
