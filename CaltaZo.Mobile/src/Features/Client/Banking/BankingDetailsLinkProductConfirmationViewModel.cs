/*
 * Shows the products that will be linked to a chosen bank account, groups their premiums into
 * monthly and annual collections, and runs an OTP-confirmed update of that account's banking
 * details. Initialize reads the account and ID details from the navigation parameters and builds
 * Products and PremiumCollectionItems from the account's product list. SubmitCommand requests an
 * OTP and opens the OTP page, passing it the submit and resend delegates. The OTP page calls back
 * into SubmitOtp, which sends every product key with the PIN. It then shows either an error or a
 * success page, and that page's continue delegate returns to the root. Submit stores the Android
 * hash that ResendOtp reuses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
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
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Banking
{

	public class BankingDetailsLinkProductConfirmationViewModel : BaseViewModel, IInitialize
	{
		readonly IBankingDetailsService _bankingDetailsService;
		readonly INavigationService _navigationService;
		readonly IPopupNavigation _popupNavigation;
		readonly IHashService _hashService;
		readonly IAnalyticsService _analyticsService;
		readonly PolicyService _policyService;
		readonly OtpService _otpService;

		List<PremiumCollectionControlViewModel> _premiumCollectionItems;
		GetBankInfoItem _currentAccount;

		string _bankAccountName;

		string _idNumber;
		string _idType;

		string _androidHash;
		string _navigationSource;
		string _navigationRoute;

		/// <summary>
		/// These three delegates are created once in the constructor, and the same instances are
		/// handed to the OTP and success pages as navigation parameters. Those pages call back into
		/// this view model through them.
		/// </summary>
		readonly Func<string, string, Task> _onSubmit;
		readonly Func<Task<string>> _onResend;
		readonly Func<INavigationService, Task> _onCompleted;
		
		public AsyncCommand SubmitCommand { get; }
		
		public AsyncCommand BackCommand { get; }

		public ICommand CallCommand { get; }

		public ObservableCollection<ProductContainerItemViewModel> Products { get; set; } = new ObservableCollection<ProductContainerItemViewModel>();

		public BankingDetailsLinkProductConfirmationViewModel(
			OtpService otpService,
			IAnalyticsService analyticsService,
			IBankingDetailsService bankingDetailsService,
			UserService userService,
			PolicyService policyService,
			INavigationService navigationService,
			IPopupNavigation popupNavigation,
			IHashService hashService,
			ILocalAppSettings localAppSettings) : base(popupNavigation)
		{
			_bankingDetailsService = bankingDetailsService;
			_navigationService = navigationService;
			_popupNavigation = popupNavigation;
			_hashService = hashService;
			_analyticsService = analyticsService;
			_policyService = policyService;
			_otpService = otpService;

			BackCommand = new AsyncCommand(async () => await _navigationService.GoBackAsync());
			SubmitCommand = new AsyncCommand(Submit);
			CallCommand = new AsyncCommand(() =>
			{
				// The call-centre number depends on whether the user is a client and whether any
				// policy is Namibian.
				return CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy);
			});

			_onSubmit = async (string pinId, string pin) => await SubmitOtp(pinId, pin);
			_onResend = async () => await ResendOtp();
			_onCompleted = async (INavigationService navService) => await Completed(navService);
		}

		#region Public properties

		public string BankAccountName
		{
			get => _bankAccountName;
			set => SetProperty(ref _bankAccountName, value);
		}

		public List<PremiumCollectionControlViewModel> PremiumCollectionItems
		{
			get => _premiumCollectionItems;
			set => SetProperty(ref _premiumCollectionItems, value);
		}
		#endregion
		#region Public Methods
		public void Initialize(INavigationParameters parameters)
		{
			// This is a hard cast, so it throws InvalidCastException if the injected analytics
			// service is any other implementation. A blank NavigationSource is stored as an empty
			// string.
			var analytics = (CombinedAnalyticsService)_analyticsService;
			_navigationSource = !string.IsNullOrWhiteSpace(analytics.NavigationSource) ? analytics.NavigationSource : "";
			_navigationRoute = analytics.NavigationRoute;

			_analyticsService.TrackContentViewEvent("Link product confirmation", "Banking");

			// When the page is returned to, the parameters are not read again. The account and ID
			// values kept from the earlier visit are used instead.
			if (parameters.GetNavigationMode() != NavigationMode.Back)
			{
				_currentAccount = parameters.GetValue<GetBankInfoItem>("GetBankInfoItem");
				_idType = parameters.GetValue<string>("IdType");
				_idNumber = parameters.GetValue<string>("IdNumber");
			}
			// With InstituteName "Bank" and AccountNumber "****1234", this gives "Bank account
			// (****1234)".
			BankAccountName = _currentAccount.InstituteName + " account (" + _currentAccount.AccountNumber + ")";
			foreach (var policy in _currentAccount.ProductInfo)
			{
				var isAnnual = false;
				string transactionDate;
				// The frequency is trimmed and upper-cased before the comparison, so " annual "
				// matches. Annual dates get the first three letters of CollectionMonth: "March"
				// becomes "Mar". Substring throws if the month has fewer than three characters.
				if (policy.PaymentFrequency.Trim().ToUpper().Equals("ANNUAL"))
				{
					transactionDate = policy.CollectionDay.GetNextCollectionDate() + " of " + policy.CollectionMonth.Substring(0, 3);
					isAnnual = true;
				}
				else
				{
					// For non-annual products, a null next-collection date becomes an empty
					// string.
					transactionDate = policy.CollectionDay.GetNextCollectionDate() ?? "";
				}

				Products.Add(new ProductContainerItemViewModel(_popupNavigation)
				{
					DebitDate = transactionDate,
					OTNumber = policy.PolicyNumber,
					Premium = policy.ProductPremium,
					ProductName = policy.ProductDescription,
					PolicyProductKey = policy.PolicyProductKey,
					IsAnnualPremium = isAnnual
				});
			}
			UpdatePremiumCollections(_currentAccount.ProductInfo);
		}
		#endregion
		#region Private Methods

		/// <summary>
		/// This builds at most two groups. Only products whose frequency is MONTHLY or ANNUAL are
		/// placed in a group. Products with any other frequency still appear in Products but add
		/// nothing to either group or its total.
		/// </summary>
		void UpdatePremiumCollections(List<BankInfoProductItem> infoProductItems)
		{
			var returnValue = new List<PremiumCollectionControlViewModel>();
			var monthly = new PremiumCollectionControlViewModel() { PremiumItems = new ObservableCollection<PremiumItemViewModel>() };
			var annual = new PremiumCollectionControlViewModel() { PremiumItems = new ObservableCollection<PremiumItemViewModel>() };

			infoProductItems.ForEach(item =>
			{
				// Monthly premium
				if (item.PaymentFrequency.ToUpper().Trim().Equals("MONTHLY"))
				{
					monthly.PremiumItems?.Add(new PremiumItemViewModel()
					{
						Day = item.CollectionDay.GetNextCollectionDate() + " of every month",
						OTNumber = item.PolicyNumber,
						Premium = item.ProductPremium
					});
					// Each group's total is a running sum. Two monthly premiums of 100 and 50
					// leave monthly.TotalPremium at 150.
					monthly.TotalPremium += item.ProductPremium;
				}
				// Annual premium
				else if (item.PaymentFrequency.ToUpper().Trim().Equals("ANNUAL"))
				{
					annual.PremiumItems?.Add(new PremiumItemViewModel()
					{
						Day = item.CollectionDay.GetNextCollectionDate() + " of " + item.CollectionMonth.Substring(0, 3),
						OTNumber = item.PolicyNumber,
						Premium = item.ProductPremium
					});
					annual.TotalPremium += item.ProductPremium;
				}
			});

			// Empty groups are left out, so the result has zero, one or two entries. When both
			// groups are present, monthly comes first.
			if (monthly.PremiumItems.Any())
			{
				monthly.SetOTNumber();
				returnValue.Add(monthly);
			}

			if (annual.PremiumItems.Any())
			{
				annual.SetOTNumber();
				annual.IsAnnualPremium = true;
				returnValue.Add(annual);
			}

			PremiumCollectionItems = returnValue;
		}

		async Task Submit()
		{
			try
			{
				await ShowLoading("Sending OTP...");
				// The hash is stored in a field because ResendOtp sends the same key when it
				// requests a new PIN.
				_androidHash = _hashService.GenerateHashKey();

				var request = new CreateOtpRequest
				{
					Context = CommunicationContextType.Banking,
					CommunicationChannel = CommunicationChannelType.All,
					AndroidHashKey = _androidHash,
					OtpSetting = OtpSettingType.Strict
				};

				var result = await _otpService.CreateOtp(request);
				_analyticsService.TrackEvent("Send OTP");
				// Contact values are joined with " and ". Two contacts "a@x" and "0821" give "a@x
				// and 0821", which is shown in the OTP caption.
				var contactsString = string.Join(" and ", result.Contacts.Select(x => x.Contact));

				await HideLoading();
				await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
				{
					{ "PinId", result.PinId.ToString() },
					{ "HeaderCaption", "OTP" },
					{ "OtpTitle", "Check your email or SMS!" },
					{ "OtpCaption", "We have sent a One Time PIN to " + contactsString + "." },
					{ "OnSubmit", _onSubmit },
					{ "OnResend", _onResend },
					{ "StrictOtp", true }
				});
				 // This event is tracked only after NavigateAsync has returned without throwing.
				 _analyticsService.TrackEvent("Submit Link product");
			}
			catch (AccountNotFoundException)
			{
				await HideLoading();
				// AccountNotFoundException means the contact details cannot receive an OTP. The
				// message gives the Namibian or standard client-care number, depending on the
				// user's policies.
				await _navigationService.ShowErrorAsync("", "OTP", $"In order to proceed your contact details needs to be updated. Please call our call centre on {(_policyService.ContainsNamibianPolicy ? AppSettings.TelephoneNumbers.NamPhoneClientCare : AppSettings.TelephoneNumbers.PhoneClientCare)} or use the in-app call option.");
			}
			catch (Exception ex)
			{
				await HideLoading();
				await _navigationService.ShowErrorAsync(ex, "OTP", "Error sending otp for bank linking update");
			}
		}

		/// <summary>
		/// The OTP page invokes this through _onSubmit with the PIN id and the code the user
		/// entered. It has no catch, so an exception from the update reaches that page.
		/// </summary>
		async Task SubmitOtp(string pinId, string verificationCode)
		{
			await ShowLoading();

			var requestList = new List<object>();
			// Every listed product is sent as a PolicyProductKeyItem, so the update links all
			// products shown on this page.
			foreach (var product in Products)
			{
				requestList.Add(new PolicyProductKeyItem { PolicyProductKey = product.PolicyProductKey });
			}

			_analyticsService.TrackEvent("submit_banking_details_update", new Dictionary<string, object> { { "source", _navigationSource }, { "route", _navigationRoute } });

			// A stored account number containing '*' is a masked value, and null is sent in its
			// place. A full number is sent as it is. A null holder, ID type or ID number is sent
			// as an empty string.
			var result = await _bankingDetailsService.UpdateBankingDetails(
				_currentAccount.BankCode,
				_currentAccount.Institute,
				_currentAccount.AccountType,
				_currentAccount.AccountNumber.Contains("*") ? null : _currentAccount.AccountNumber,
				_currentAccount.AccountHolder ?? string.Empty,
				_currentAccount.BranchCode,
				_idType ?? string.Empty,
				_idNumber ?? string.Empty,
				requestList,
				verificationCode,
				pinId);

			await HideLoading();
			
			// Only ReturnStatusType.Error counts as failure. In that case the error page goes back
			// to the root. Any other status shows the success page.
			if (result.ReturnStatus == ReturnStatusType.Error)
			{
				await _navigationService.ShowErrorAsync("", "OTP", "We are unable to update your banking details at this time. Please try again later.", PageBehaviour.BackToRoot);
			}
			else
			{
				await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
				{
					{ "ContinueButtonText", "DONE" },
					{ "PageTitle", "Bank details updated" },
					{ "Heading", "Details changed" },
					{ "Message", "Your details have been updated successfully" },
					{ "HasNavigationBar", true },
					{ "OnContinue", _onCompleted }
				});
			}
		}

		/// <summary>
		/// The OTP page calls this through _onResend. It returns the new PinId as a string, or null
		/// after showing an error if the request failed.
		/// </summary>
		async Task<string> ResendOtp()
		{
			try
			{
				await ShowLoading();

				var request = new CreateOtpRequest
				{
					Context = CommunicationContextType.Banking,
					CommunicationChannel = CommunicationChannelType.All,
					AndroidHashKey = _androidHash,
					OtpSetting = OtpSettingType.Strict
				};

				var result = await _otpService.CreateOtp(request);
				_analyticsService.TrackEvent("Resend OTP - Banking Linking Update");
				
				await HideLoading();
				return result.PinId.ToString();
			}
			catch (Exception ex)
			{
				await HideLoading();
				await _navigationService.ShowErrorAsync(ex, "Resend OTP", "Error resending otp for bank linking update");
			}
			
			return null;
		}

		/// <summary>
		/// The success page supplies its own navigation service through _onCompleted. The
		/// "Successfully linked" event is tracked after returning to the root.
		/// </summary>
		async Task Completed(INavigationService navigationService)
		{
			await navigationService.GoBackToRootAsync();
			_analyticsService.TrackEvent("Successfully linked");
		}

		#endregion
	}
}
