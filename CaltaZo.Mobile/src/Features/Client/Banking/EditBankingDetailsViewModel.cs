/*
 * Backs a screen for editing the bank account that policy premiums are collected from. Navigation
 * parameters supply the current bank info and premium collection items. Bank and account-type
 * lookups are then loaded, using a policy code chosen by whether the client holds a Namibian
 * policy, and the entries matching the stored details are preselected. Next runs the base class's
 * property validation and then server-side validation against every policy product key. Success
 * moves to the confirmation page with the entered values. Error and warning results each open
 * their own page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Localization.Resx;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Controls.Banking;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public class EditBankingDetailsViewModel : BaseViewModel, IInitializeAsync
    {
        readonly IBankingDetailsService _bankingService;
        readonly INavigationService _navigationService;
        readonly IAnalyticsService _analyticsService;
        BankingPickerSource _selectedAccountType;
        List<BankingPickerSource> _accountTypes;
        BankingPickerSource _selectedBank;
        List<BankingPickerSource> _banks;
        string _accountNumberPlaceHolder;
        string _accountHolderName;
        string _accountNumber;
        string _branchCode;
        string _bankCode;
        /// <summary>
        /// Read once at construction and used only to pick the policy code for the lookups, whereas
        /// CallCommand reads the policy service each time it runs.
        /// </summary>
        readonly bool _isNamClient;
        /// <summary>
        /// Existing bank details received through navigation; may be null, which is why every read
        /// uses null-conditional access.
        /// </summary>
        GetBankInfoItem _bankInfo;
        List<PremiumRichCollectionControlViewModel> _premiumCollectionItems;

        public ICommand CancelCommand { get; }

        public ICommand NextCommand { get; }

        public ICommand CallCommand { get; }

        public EditBankingDetailsViewModel(IBankingDetailsService bankingService, IAnalyticsService analyticsService, PolicyService policyService, INavigationService navigationService, IPopupNavigation popupNavigation, ILocalAppSettings localAppSettings) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService =  analyticsService;
            _bankingService = bankingService;
            _isNamClient = policyService.ContainsNamibianPolicy;
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));
            NextCommand = new AsyncCommand(GoToConfirmation);
            CancelCommand = new AsyncCommand(Cancel);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Edit Banking detail","Banking", null);
            // Returning to this page by back navigation skips re-seeding and reloading, so values
            // the user already picked or typed survive a trip to confirmation and back.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                PremiumCollectionItems = parameters.GetValue<List<PremiumRichCollectionControlViewModel>>("PremiumCollectionItems");
                _bankInfo = parameters.GetValue<GetBankInfoItem>("BankInfo");
                AccountHolderName = _bankInfo?.AccountHolder;
                // The stored account number is shown only as a placeholder; AccountNumber stays
                // empty unless the user types a new one, and confirmation falls back to this
                // placeholder.
                AccountNumberPlaceHolder = _bankInfo?.AccountNumber;
                BankCode = _bankInfo?.BankCode;
                await GetLookups().ConfigureAwait(false);
            }
        }

        public List<PremiumRichCollectionControlViewModel> PremiumCollectionItems
        {
            get => _premiumCollectionItems;
            set => SetProperty(ref _premiumCollectionItems, value);
        }

        public List<BankingPickerSource> Banks
        {
            get => _banks;
            set => SetProperty(ref _banks, value);
        }

        public List<BankingPickerSource> AccountTypes
        {
            get => _accountTypes;
            set => SetProperty(ref _accountTypes, value);
        }

        [Required(ErrorMessage = "Please enter branch code")]
        public string BranchCode
        {
            get => _branchCode;
            set
            {
                SetProperty(ref _branchCode, value);
            }
        }

        [Required(ErrorMessage= "Please enter account holder name")]
        public string AccountHolderName
        {
            get => _accountHolderName;
            set
            {
                SetProperty(ref _accountHolderName, value);

            }
        }

        /// <summary>
        /// RegularExpressionAttribute treats null or empty as valid and otherwise needs the pattern
        /// to match the whole value, so an empty field passes and means "keep the existing number".
        /// </summary>
        [RegularExpression("^[0-9]+", ErrorMessage = "Please enter a valid account number")]
        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);

        }

        [Required(ErrorMessage= "Please select a bank")]
        public BankingPickerSource SelectedBank
        {
            get => _selectedBank;
            set
            {
                SetProperty(ref _selectedBank, value);

                // Extra holds the bank's branch code list, set when Banks is built in GetLookups.
                var branchCodes = (List<string>)value?.Extra;
                // Picking a bank other than the stored institute fills the branch code only when
                // that bank has exactly one code: a list of one code yields that code, a list of
                // two yields an empty string. Picking the stored bank again restores its stored
                // branch code.
                if (value?.DisplayValue != _bankInfo?.InstituteName)
                {
                    BranchCode = branchCodes?.Count == 1 ? branchCodes.First() : string.Empty;
                }
                else
                {
                    BranchCode = _bankInfo?.BranchCode;
                }
            }
        }

        [Required(ErrorMessage="Please select an account type")]
        public BankingPickerSource SelectedAccountType
        {
            get => _selectedAccountType;
            set => SetProperty(ref _selectedAccountType, value);

        }

        public string AccountNumberPlaceHolder
        {
            get => _accountNumberPlaceHolder;
            set => SetProperty(ref _accountNumberPlaceHolder, value);
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no change notification.
        /// </summary>
        public string BankCode
        {
            get => _bankCode;
            set => _bankCode = value;
        }

        /// <summary>
        /// Navigation happens inside ValidateBankDetails; this method only gates it on property
        /// validation and logs the outcome.
        /// </summary>
        async Task GoToConfirmation()
        {
            if (ValidateProperties())
            {
                if (await ValidateBankDetails())
                {
                    _analyticsService.TrackEvent("Go to edit confirmation", null);
                }
                else
                {
                    _analyticsService.TrackEvent("Invalid banking details", null);
                }
            }

        }

        /// <summary>
        /// Navigates back first, so the cancel event is tracked only after GoBackAsync completes.
        /// </summary>
        async Task Cancel()
        {
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("Cancel from edit bank", null);
        }

        async Task GetLookups()
        {
            try
            {
              
                #region "show loading"
                await ShowLoading("Loading...");
                #endregion
                var policyType = GetPolicyType();
                var banksResult = await _bankingService.GetBanksLookup(policyType);
                // "OUM" is passed through unchanged alongside the policy code.
                var accountTypeResult = await _bankingService.GetAccountTypeLookups(policyType, "OUM");
                // Numeric keys are stored as strings, so matching and validation convert them back
                // with Convert.ToInt16.
                Banks = banksResult?.Banks?.Select(item => new BankingPickerSource
                {
                    Key = item.Key.ToString(),
                    DisplayValue = item.BankName,
                    Extra = item.BranchCodes
                }).ToList();
                AccountTypes = accountTypeResult?.AccountTypes?.Select(item => new BankingPickerSource
                {
                    Key = item.Key.ToString(),
                    DisplayValue = item.AccountType
                }).ToList();
                // Runs after both lists are assigned, since selection searches them.
                SetSelectedItems();
            }
            catch (Exception exception)
            {
                // Any lookup failure shows an error page with Pop behaviour; the finally block
                // still hides the loading overlay.
                await _navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                #region "hide loading"
                await HideLoading();
                #endregion
            }
        }

        void SetSelectedItems()
        {
            // Matches on the numeric key rather than the name; no match leaves the selection null.
            // Setting SelectedBank also sets BranchCode, which the next lines then overwrite.
            SelectedBank = Banks?.FirstOrDefault(bank => Convert.ToInt16(bank.Key) == _bankInfo?.Institute);
            SelectedAccountType = AccountTypes?.FirstOrDefault(account => Convert.ToInt16(account.Key) == _bankInfo?.AccountType);
            // Forces the stored branch code even when the bank match or name comparison in the
            // SelectedBank setter produced something else.
            BranchCode = _bankInfo?.BranchCode;
        }

        string GetPolicyType()
        {
            return _isNamClient ? BaseAppResources.NamPolicyCode : BaseAppResources.SAPolicyCode;
        }

        async Task<bool> ValidateBankDetails()
        {
            var isValid = false;
            try
            {
                #region "show loading"
                await ShowLoading();
                #endregion
                // Flattens every premium item across all collections into PolicyProductKeyItem
                // entries; for example, collections holding 2 and 3 items yield 5 keys. The same
                // list is later passed on to confirmation.
                List<object> items = new List<object>();
                foreach (var premiumCollection in PremiumCollectionItems)
                {
                    foreach (var item in premiumCollection.PremiumItems)
                    {
                        items.Add(new PolicyProductKeyItem
                        {
                            PolicyProductKey = item.PolicyProductKey
                        });
                    }
                }
                // Sends the field values, not the properties, so the account number sent is empty
                // when the user kept the existing one.
                var response = await _bankingService.ValidateBankingDetails(_bankCode, Convert.ToInt16(_selectedBank.Key), Convert.ToInt16(_selectedAccountType.Key), _accountNumber, _accountHolderName, _branchCode, items);
                // Only Success sets isValid; any status not listed here shows nothing and returns
                // false.
                switch (response.ReturnStatus)
                {
                    case ReturnStatusType.Success:
                        // Confirmation receives display names for the bank and account type along
                        // with their keys, so it can show them and resubmit them.
                        await _navigationService.NavigateAsync<EditBankingDetailsConfirmationView>(new NavigationParameters
                        {
                            { "PremiumItems",BankingHelpers.GetPremiumCollections(_bankInfo?.ProductInfo)},
                            { "PolicyProductKeys",items},
                            { "AccountNumber",string.IsNullOrEmpty(AccountNumber) ? AccountNumberPlaceHolder : AccountNumber},
                            { "AccountHolderName",AccountHolderName},
                            { "BranchCode",BranchCode},
                            { "BankName",SelectedBank.DisplayValue},
                            { "BankCode",_bankCode},
                            { "BankKey",_selectedBank.Key},
                            { "AccountType",SelectedAccountType.DisplayValue},
                            { "AccountTypeKey",_selectedAccountType.Key}
                        }, false, false);
                        isValid = true;
                        break;
                    case ReturnStatusType.Error:
                        // The server's return message is shown on the error page.
                        await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters
                        {
                            {"Behaviour",PageBehaviour.Pop},
                            {"ContinueButtonText","DONE"},
                            {"Heading","Error"},
                            {"Message",response.ReturnMessage},
                            {"PageTitle","Error"},
                            {"Type",ErrorType.Generic}
                        }, false, false);
                        break;
                    case ReturnStatusType.Warning:
                        // A warning shows a fixed message and ignores the response's message.
                        await _navigationService.NavigateAsync<WarningView>(new NavigationParameters
                        {
                            {"Behaviour",PageBehaviour.Pop},
                            {"ContinueButtonText","DONE"},
                            {"HasNavigationBar",true},
                            {"Heading","Warning"},
                            {"Message","Your bank account details are invalid."},
                            {"PageTitle","Warning"},
                        }, false, false);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any exception, including one thrown by the navigation above, reaches the error
                // page and leaves isValid false unless it was already set.
                await _navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                #region "hide loading"
                await HideLoading();
                #endregion
            }
            // GoToConfirmation uses this only to choose which analytics event to log.
            return isValid;
        }
    }

    /// <summary>
    /// Wrapper for a single policy product key, collected as an object in the list sent to
    /// validation and confirmation.
    /// </summary>
    public class PolicyProductKeyItem
    {
        public string PolicyProductKey { get; set; }
    }
}
