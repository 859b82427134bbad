/*
 * Drives the summary screen shown before buying an OUTthere policy, working from an
 * OUTthereInformation object received through navigation. Initialize stores that object and raises
 * change notifications so the formatted cover, cost and date properties are read again.
 * GetPolicyCodeCommand submits the object to OUTtherePolicyService to create a policy, then
 * requests a payment URL for the returned policy code. It writes the code, the payment URL and
 * both return URLs back onto the same object and passes it to PayUView. TermsAndConditionsCommand
 * opens SmartDriveWebView on the configured terms page, and analytics events mark each step.
 */
using Ardalis.GuardClauses;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class PurchaseSummaryViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly OUTtherePolicyService _outTherePolicyService;
        private readonly UserService _userService;
        private PickerSource _selectedPayment;
        private OUTthereInformation _outThereInformation;

        public ICommand GetPolicyCodeCommand { get; }
        public ICommand TermsAndConditionsCommand { get; }
        /// <summary>
        /// Both URLs go into the payment URL request and are also copied onto the information
        /// passed to PayUView, so both ends work from the same pair.
        /// </summary>
        public string CompletedUrl { get; } = "https://cover-portal.example/?completed=true";
        public string CancellationUrl { get; } = "https://cover-portal.example/?completed=false";


        public PurchaseSummaryViewModel(OUTtherePolicyService outTherePolicyService, UserService userService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _outTherePolicyService = outTherePolicyService;
            _userService = userService;
            TermsAndConditionsCommand = new AsyncCommand(GoToTermsAndConditions);
            GetPolicyCodeCommand = new AsyncCommand(GetPolicyCode);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // On back navigation the object already held is kept, along with any PolicyCode or
            // PaymentURL written onto it by GetPolicyCode.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _outThereInformation = parameters.GetValue<OUTthereInformation>("OUTthereInformation");
            }
            _analyticsService.TrackContentViewEvent("OUTthere Purchase Summary View", "OUTthere");

            // Name is not raised here because it reads the user service each time it is bound.
            RaisePropertyChanged(nameof(StartingDate));
            RaisePropertyChanged(nameof(EndDate));
            RaisePropertyChanged(nameof(CoverAmount));
            RaisePropertyChanged(nameof(CostAmount));
        }

        public string Name => _userService.FirstName;

        public PickerSource SelectedPayment
        {
            get { return _selectedPayment; }
            set { SetProperty(ref _selectedPayment, value); }
        }

        /// <summary>
        /// Until Initialize supplies the information, these properties return null through the
        /// null-conditional operator. Cover is formatted with 0 decimal places and premium with 2.
        /// Dates show the day, the abbreviated month, the year and 24-hour time.
        /// </summary>
        public string CoverAmount => _outThereInformation?.CoverAmount.ToFormattedCurrency(0);
        public string CostAmount => _outThereInformation?.Premium.ToFormattedCurrency(2);
        public string StartingDate => _outThereInformation?.ValidStartDate.ToString("dd MMM yyyy, HH:mm");

        public string EndDate => _outThereInformation?.ValidEndDate.ToString("dd MMM yyyy, HH:mm");

        private async Task GoToTermsAndConditions()
        {
            _analyticsService.TrackEvent("OUTthere Terms And Conditions", new Dictionary<string, object>
            {
                {"Source", "Purchase Summary"}
            });

            var parameters = new NavigationParameters();
            parameters.Add("URL", AppSettings.OUTthere.TermsConditionsUrl);
            parameters.Add("PageTitle", "Terms and conditions");
            parameters.Add("Heading", "Terms and conditions");

            await _navigationService.NavigateAsync<SmartDriveWebView>(parameters, false);
        }

        private async Task GetPolicyCode()
        {
            try
            {
                await ShowLoading("Submitting request...");

                // The request reads StartDate, whereas the displayed dates come from
                // ValidStartDate and ValidEndDate.
                var result = await _outTherePolicyService.AddOUTTherePolicy(_outThereInformation.CoverAmount, _outThereInformation.StartDate, _outThereInformation.NoOfDays, _outThereInformation.Relationship, _outThereInformation.Beneficiary, _outThereInformation.FirstImage, _outThereInformation.SecondImage, _outThereInformation.SendEmailToBeneficiary);

                // A null result skips analytics, payment and navigation, so the user stays on this
                // page once the loading indicator is hidden.
                if (result != null)
                {
                    _analyticsService.TrackEvent("OUTthere Policy Created", new Dictionary<string, object>
                    {
                        { "Amount", _outThereInformation.CoverAmount },
                        { "Days", _outThereInformation.NoOfDays },
                        { "Premium", _outThereInformation.Premium },
                        { "Beneficiary Relationship", _outThereInformation.Relationship },
                        { "Send Beneficiary Documents", _outThereInformation.SendEmailToBeneficiary },
                        { "Policy Code", result.PolicyCode }
                    });

                    // The code is stored before the payment URL is requested, so it stays on the
                    // object even if that later call throws.
                    _outThereInformation.PolicyCode = result.PolicyCode;

                    var policyURL = await _outTherePolicyService.GetOUTtherePaymentURL(CompletedUrl, CancellationUrl, result.PolicyCode);

                    _analyticsService.TrackEvent("OUTthere Payment Initiated", new Dictionary<string, object>
                    {
                        { "Policy Code", result.PolicyCode }
                    });

                    // The payment page reads the redirect URL and both return URLs from this
                    // object, so all three are set before navigating.
                    _outThereInformation.PaymentURL = policyURL.RedirectURL;

                    _outThereInformation.CompletedURL = CompletedUrl;
                    _outThereInformation.CancelledURL = CancellationUrl;

                    var parameters = new NavigationParameters();
                    parameters.Add("OUTthereInformation", _outThereInformation);
                    await _navigationService.NavigateAsync<PayUView>(parameters, false);
                }
            }
            catch (OUTthereConflictException ex)
            {
                // A conflict shows the exception's own reason and message, and PageBehaviour.Pop
                // is passed for after the error is shown.
                await _navigationService.ShowErrorAsync(ex, "Error", ex.Reason, ex.Message, PageBehaviour.Pop);
            }
            catch (Exception ex)
            {
                // Any other failure, including one from the payment URL request, shows a generic
                // error with no custom text.
                await _navigationService.ShowErrorAsync(ex, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                // Runs on success, on a null result and on either error, so the indicator opened
                // above is always closed.
                await HideLoading();
            }
        }
    }
}
