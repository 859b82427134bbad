/*
 * Confirms bank details entered on an earlier page, requests a one-time PIN, and hands control to
 * a generic OTP page and then a success page. Initialize copies the details from the navigation
 * parameters into bindable properties. Submit asks for a PIN and passes the OTP page two
 * delegates: one verifies the PIN by sending the banking update, the other requests a replacement
 * PIN. The success page then gets a third delegate that returns to the root page. These delegates
 * read state set earlier, so Initialize must run before Submit, and Submit before any resend.
 */
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.OTP;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Settings;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    /// <summary>
    /// Prism calls Initialize with the parameters of each navigation to this page, including
    /// returns from later pages.
    /// </summary>
    public class EditBankingDetailsConfirmationViewModel : BaseViewModel, IInitialize
    {
        private readonly IBankingDetailsService _bankingDetailsService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PolicyService _policyService;
        private readonly OtpService _otpService;
        private readonly IHashService _hashService;
        private List<PremiumCollectionControlViewModel> _premiumCollectionItems;
        /// <summary>
        /// Passed unchanged to the banking update so that it knows which policy products the new
        /// details cover.
        /// </summary>
        private List<object> _policyProductKeys;

        private string _accountHolderName;
        private string _accountTypeKey;
        private string _accountNumber;
        private string _accountType;
        private string _branchCode;
        private string _bankName;
        private string _bankCode;
        private string _bankKey;
        /// <summary>
        /// Generated in Submit and reused by ResendOtp, so a resent PIN request carries the same
        /// hash as the first one.
        /// </summary>
        private string _androidHash;
        /// <summary>
        /// Captured in Initialize and attached to the submit and success analytics events.
        /// </summary>
        private string _navigationSource;
        private string _navigationRoute;

        /// <summary>
        /// Built once in the constructor and handed to other pages through navigation parameters;
        /// those pages invoke them, so the work runs against this instance's fields.
        /// </summary>
        private readonly Func<string, string, Task> _onSubmit;
        private readonly Func<Task<string>> _onResend;
        private readonly Func<INavigationService, Task> _onCompleted;

        public ICommand SubmitCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand CallCommand { get; }

        public EditBankingDetailsConfirmationViewModel(
            OtpService otpService,
            IAnalyticsService analyticsService,
            IBankingDetailsService bankingDetailsService,
            PolicyService policyService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IHashService hashService,
            ILocalAppSettings localAppSettings) : base(popupNavigation)
        {
            _bankingDetailsService = bankingDetailsService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _otpService = otpService;
            _policyService = policyService;
            _hashService = hashService;

            // The number dialled depends on whether the user is a client and whether any policy is
            // Namibian.
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));
            SubmitCommand = new AsyncCommand(Submit);
            BackCommand = new AsyncCommand(GoBack);

            _onSubmit = async (pinId, pin) => await SubmitOtp(pinId, pin);
            _onResend = async () => await ResendOtp();
            _onCompleted = async (navService) => await Completed(navService);
        }

        public void Initialize(INavigationParameters parameters)
        {

            // The hard cast requires the injected analytics service to be a
            // CombinedAnalyticsService, otherwise an InvalidCastException is thrown.
            var combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;
            // A null or blank source becomes an empty string, while the route is kept as is and
            // may be null.
            _navigationSource = !string.IsNullOrWhiteSpace(combinedAnalyticsService.NavigationSource) ? combinedAnalyticsService.NavigationSource : "";
            _navigationRoute = combinedAnalyticsService.NavigationRoute;
            _analyticsService.TrackContentViewEvent("Edit bank confirmation", "Banking");

            // Returning here from the OTP page carries none of the original parameters, so the
            // fields are only loaded on forward navigation; otherwise they would be overwritten
            // with nulls.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {

                AccountHolderName = parameters.GetValue<string>("AccountHolderName");
                AccountTypeKey = parameters.GetValue<string>("AccountTypeKey");
                AccountNumber = parameters.GetValue<string>("AccountNumber");
                AccountType = parameters.GetValue<string>("AccountType");
                BranchCode = parameters.GetValue<string>("BranchCode");
                BankName = parameters.GetValue<string>("BankName");
                BankCode = parameters.GetValue<string>("BankCode");
                BankKey = parameters.GetValue<string>("BankKey");
                PremiumCollectionItems = parameters.GetValue<List<PremiumCollectionControlViewModel>>("PremiumItems");
                // Stored without a bindable property because the view never shows it; it is only
                // sent with the update.
                _policyProductKeys = parameters.GetValue<List<object>>("PolicyProductKeys");
            }
        }

        public string BankName
        {
            get { return _bankName; }
            set { SetProperty(ref _bankName, value); }
        }

        public string BankCode
        {
            get { return _bankCode; }
            set { SetProperty(ref _bankCode, value); }
        }

        public string BankKey
        {
            get { return _bankKey; }
            set { SetProperty(ref _bankKey, value); }
        }

        public string BranchCode
        {
            get { return _branchCode; }
            set { SetProperty(ref _branchCode, value); }
        }

        public string AccountHolderName
        {
            get { return _accountHolderName; }
            set { SetProperty(ref _accountHolderName, value); }
        }

        public string AccountType
        {
            get { return _accountType; }
            set { SetProperty(ref _accountType, value); }
        }

        public string AccountTypeKey
        {
            get { return _accountTypeKey; }
            set { SetProperty(ref _accountTypeKey, value); }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set { SetProperty(ref _accountNumber, value); }
        }

        public List<PremiumCollectionControlViewModel> PremiumCollectionItems
        {
            get { return _premiumCollectionItems; }
            set { SetProperty(ref _premiumCollectionItems, value); }
        }

        /// <summary>
        /// The back event is tracked only after the navigation completes.
        /// </summary>
        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("Back from edit confirmation");
        }

        private async Task Submit()
        {

            // Every path below hides this indicator: the success path before opening the OTP page,
            // and each catch block before showing its error.
            await ShowLoading("Sending OTP...");

            try
            {
                // A fresh hash is taken on every submit and replaces any previous one.
                _androidHash = _hashService.GenerateHashKey();

                var otpRequest = new CreateOtpRequest
                {
                    Context = CommunicationContextType.Banking,
                    CommunicationChannel = CommunicationChannelType.All,
                    AndroidHashKey = _androidHash,
                    OtpSetting = OtpSettingType.Strict
                };

                var response = await _otpService.CreateOtp(otpRequest);

                _analyticsService.TrackEvent("Send OTP - Banking Details Update");

                await HideLoading();

                // Contact values are joined with " and ", e.g. two contacts A and B give "A and
                // B", and one contact gives just A.
                var stringOfContacts = string.Join(" and ", response.Contacts.Select(x => x.Contact));

                // StrictOtp is set to match the Strict setting used in the PIN request.
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
                {
                    { "PinId", response.PinId.ToString() },
                    { "HeaderCaption", "OTP"},
                    { "OtpTitle", "Check your email or SMS!"},
                    { "OtpCaption", $"We have sent a One Time PIN to {stringOfContacts}." },
                    { "OnSubmit", _onSubmit },
                    { "OnResend", _onResend },
                    { "StrictOtp", true }
                });

                // Recorded only after the OTP page has been opened, so a failed PIN request never
                // logs a submit.
                _analyticsService.TrackEvent("submit_edit_bank", new Dictionary<string, object>
                   {
                       { "source", _navigationSource },
                       { "route", _navigationRoute }
                   });
            }
            catch (AccountNotFoundException)
            {
                // Raised when the account has no contact details to send a PIN to; the call-centre
                // number shown depends on whether any policy is Namibian.
                await HideLoading();

                await _navigationService.ShowErrorAsync("", "OTP", $"In order to proceed your contact details needs to be updated. " +
                        $"Please call our call centre on { (_policyService.ContainsNamibianPolicy ? AppSettings.TelephoneNumbers.NamPhoneClientCare : AppSettings.TelephoneNumbers.PhoneClientCare) } or use the in-app call option.");
            }
            catch (Exception e)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(e, "", "OTP", "We encountered and error while trying to send you an OTP, please try again later.");
            }
        }

        /// <summary>
        /// Runs when the OTP page submits a PIN, and errors are not caught here, so a failed update
        /// reaches the OTP page that called this delegate.
        /// </summary>
        private async Task SubmitOtp(string pinId, string verificationCode)
        {
            _analyticsService.TrackEvent("Submit Banking Details Update");

            // A masked account number (any "*", e.g. "****1234") is sent as null. Convert.ToInt16
            // turns a null key into 0 and throws on non-numeric or out-of-range text.
            var result = await _bankingDetailsService.UpdateBankingDetails(BankCode, Convert.ToInt16(BankKey), 
                Convert.ToInt16(AccountTypeKey), AccountNumber.Contains("*") ? null : AccountNumber, 
                AccountHolderName, BranchCode, null, null, _policyProductKeys, verificationCode, pinId);

            // An error status becomes an exception carrying a fixed user message plus the server's
            // ReturnMessage.
            if (result.ReturnStatus == ReturnStatusType.Error)
                throw new BankingDetailsException("We are unable to update your banking details at this time. Please try again later.", result.ReturnMessage);

            // The success page receives _onCompleted and calls it when the user taps DONE.
            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
            {
                { "ContinueButtonText", "DONE" },
                { "PageTitle", "Bank details updated" },
                { "Heading", "Details changed" },
                { "Message", "Your details have been updated successfully" },
                { "HasNavigationBar", true },
                {"OnContinue", _onCompleted }
            });
        }

        /// <summary>
        /// Returns the new PinId as a string for the OTP page to use in place of the old one.
        /// </summary>
        private async Task<string> ResendOtp()
        {
            try
            {
                var otpRequest = new CreateOtpRequest
                {
                    Context = CommunicationContextType.Banking,
                    CommunicationChannel = CommunicationChannelType.All,
                    AndroidHashKey = _androidHash,
                    OtpSetting = OtpSettingType.Strict
                };

                var response = await _otpService.CreateOtp(otpRequest);

                _analyticsService.TrackEvent("Resend OTP");

                return response.PinId.ToString();
            }
            catch (Exception e)
            {
                // On failure the error is shown here and null is returned, so the caller must
                // handle a missing PinId.
                await _navigationService.ShowErrorAsync(e, "Resend OTP", "Error resending otp for banking update");
            }

            return null;
        }

        /// <summary>
        /// Uses the navigation service passed in by the success page rather than the injected one,
        /// then clears back to the root.
        /// </summary>
        private async Task Completed(INavigationService navigationService)
        {

            await navigationService.GoBackToRootAsync();
            // The success event is sent after the root is reached, tagged with the source and
            // route captured at Initialize.
            _analyticsService.TrackEvent("bank_successfully_edited", new Dictionary<string, object>
                   {
                       { "source", _navigationSource },
                       { "route", _navigationRoute }
                   });
        }
    }
}
