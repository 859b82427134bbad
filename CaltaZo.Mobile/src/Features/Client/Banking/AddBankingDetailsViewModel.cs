/*
 * Collects a client's new bank account. On first arrival it loads bank, account type and ID type
 * lookups into picker lists, and the form fields carry validation attributes. Picking a bank can
 * fill the branch code, and picking an ID type switches which ID field is required. On submit it
 * checks the attributes and asks the banking service to verify the account. It then opens the
 * link-products page with the entered account, or an error or warning page. The prefixes of the
 * client's policy numbers decide which lookup set is requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Validation;

using Prism.Navigation;

using Rg.Plugins.Popup.Contracts;

using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public class AddBankingDetailsViewModel : BaseViewModel, IInitializeAsync
    {
        /// <summary>
        /// These are compared with the first two characters of each policy number in GetPolicyType,
        /// and the chosen one is passed to the bank and account type lookups.
        /// </summary>
        private const string SA_POLICY = "OT";
        private const string NA_POLICY = "ON";
        private readonly IBankingDetailsService _bankingService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PolicyService _policyService;

        private BankingPickerSource _selectedAccountType;
        private List<BankingPickerSource> _accountTypes;
        private BankingPickerSource _selectedIDType;
        private List<BankingPickerSource> _idTypes;
        private BankingPickerSource _selectedBank;
        private List<BankingPickerSource> _banks;
        private string _accountNumberPlaceHolder;
        private string _accountHolderName;
        private string _otherIdNumber;
        private string _accountNumber;
        private string _branchCode;
        private bool _isIdVisible;
        private string _idNumber;
        private bool _isRSAID;

        public ICommand NavigateToLinkProductsCommand { get; }

        public ICommand CancelCommand { get; }

        public AddBankingDetailsViewModel(IBankingDetailsService bankingService, PolicyService policyService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _bankingService = bankingService;

            _policyService = policyService;
            // Until an ID type is picked, IDNumber is the ID field whose RequiredIf applies, and
            // OtherIDNumber is not required.
            _isRSAID = true;
            _isIdVisible = false;

            NavigateToLinkProductsCommand = new AsyncCommand(NavigateToLinkProducts);
            CancelCommand = new AsyncCommand(Cancel);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Add Bank account", "Banking");

            // Returning with Back keeps the loaded lists and the user's selections instead of
            // reloading them.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                await GetLookups().ConfigureAwait(false);
            }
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

        public List<BankingPickerSource> IDTypes
        {
            get => _idTypes;
            set => SetProperty(ref _idTypes, value);
        }

        [Required(ErrorMessage = "Please enter branch code")]
        public string BranchCode
        {
            get => _branchCode;
            set => SetProperty(ref _branchCode, value);
        }

        [Required(ErrorMessage = "Please enter account holder name")]
        public string AccountHolderName
        {
            get => _accountHolderName;
            set => SetProperty(ref _accountHolderName, value);
        }

        [Required(ErrorMessage = "Please enter a valid account number")]
        [Range(0d, long.MaxValue, ErrorMessage = "Please enter a valid account number")]
        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        [Required(ErrorMessage = "Please select a bank")]
        public BankingPickerSource SelectedBank
        {
            get => _selectedBank;
            set
            {
                SetProperty(ref _selectedBank, value);
                // The branch code is filled only when the bank's Extra is a list holding exactly
                // one code. A list of two codes, a missing list or a null bank sets it to empty,
                // so the user must type it.
                BranchCode = value?.Extra is List<string> { Count: 1 } branchCodes ? branchCodes[0] : string.Empty;
            }
        }

        [Required(ErrorMessage = "Please select an account type")]
        public BankingPickerSource SelectedAccountType
        {
            get => _selectedAccountType;
            set => SetProperty(ref _selectedAccountType, value);
        }

        public bool IsRSAID
        {
            get => _isRSAID;
            set => SetProperty(ref _isRSAID, value);
        }

        [RequiredIf(nameof(IsRSAID), true, ErrorMessage = "Please enter a valid ID number")]
        [IDNumber(nameof(IsRSAID), true)]
        public string IDNumber
        {
            get => _idNumber;
            set => SetProperty(ref _idNumber, value);
        }

        public bool IsIdVisible
        {
            get => _isIdVisible;
            set => SetProperty(ref _isIdVisible, value);
        }

        [RequiredIf(nameof(IsIdVisible), true, ErrorMessage = "Please enter a valid ID number")]
        public string OtherIDNumber
        {
            get => _otherIdNumber;
            set => SetProperty(ref _otherIdNumber, value);
        }

        public string AccountNumberPlaceHolder
        {
            // Bindings always read this fixed sample text, whatever is assigned through the
            // setter.
            get => "123456789";
            set => SetProperty(ref _accountNumberPlaceHolder, value);
        }

        [Required(ErrorMessage = "Please select ID type or business account")]
        public BankingPickerSource SelectedIDType
        {
            get => _selectedIDType;
            set
            {
                SetProperty(ref _selectedIDType, value);

                if (value != null)
                {
                    // The key is upper-cased and trimmed, so a key of " rsa id no" still counts as
                    // an RSA ID.
                    IsRSAID = value.Key.ToUpper().Trim().Equals("RSA ID NO");
                    // The other-ID field shows only for a type that is neither an RSA ID nor a
                    // business account.
                    IsIdVisible = value.DisplayValue != "Business Account" && !IsRSAID;

                    // A business account has no ID to enter, so IDNumber gets "TBA". Submission
                    // sends it because IsIdVisible is false for this type.
                    if (value.DisplayValue == "Business Account")
                        IDNumber = "TBA";
                }
                else
                {
                    // Clearing the selection turns off both RequiredIf ID rules, leaving the
                    // Required rule on SelectedIDType to reject the form.
                    IsIdVisible = false;
                    IsRSAID = false;
                }
            }
        }

        private async Task GetLookups()
        {
            try
            {
                // The finally block hides this overlay even when a lookup call throws.
                await ShowLoading("Loading...");

                // One policy type drives both the bank and the account type lookups, so both lists
                // match the same policy set.
                var policyType = GetPolicyType();
                var banks_result = await _bankingService.GetBanksLookup(policyType);
                var accounts_result = await _bankingService.GetAccountTypeLookups(policyType, "OUM");
                var idType_result = await _bankingService.GetIdTypesLookup();
                var relationship_result = await _bankingService.GetRelationshipsLookup();

                // The lists are assigned only after every lookup call has returned. A failure in
                // any call therefore leaves all three lists as they were. A null result or list
                // gives a null Banks. Extra carries the branch codes that the SelectedBank setter
                // reads.
                Banks = banks_result?.Banks?.Select(item => new BankingPickerSource()
                {
                    Key = item.Key.ToString(),
                    DisplayValue = item.BankName,
                    Extra = item.BranchCodes,
                }).ToList();

                AccountTypes = accounts_result?.AccountTypes?.Select(item => new BankingPickerSource()
                {
                    Key = item.Key.ToString(),
                    DisplayValue = item.AccountType,
                }).ToList();

                IDTypes = idType_result?.Lookups.Select(item => new BankingPickerSource()
                {
                    Key = item.Key,
                    DisplayValue = item.Value,
                    Extra = item.Extra,
                }).ToList();

            }
            catch (Exception e)
            {
                // Any exception from the lookup calls is reported through the navigation service
                // rather than thrown to the caller.
                await _navigationService.ShowErrorAsync(e);
            }
            finally
            {
                await HideLoading();
            }


        }

        private string GetPolicyType()
        {
            List<string> otNumbers = new List<string>();

            // ForEach here is the Xamarin.Forms.Internals extension over an enumerable.
            _policyService.PolicyInformation.Policies.ForEach(policy =>
            {
                // A policy with a null number adds a null entry, which matches neither prefix.
                otNumbers.Add(policy.PolicyNumber?.Substring(0, 2));
            });

            // Prefixes {"ON","ON"} give "ON", and {"ON","OT"} give "OT". An empty policy list also
            // gives "OT", so the "ON" set is used only when no "OT" policy exists.
            return otNumbers.Contains(NA_POLICY) && !otNumbers.Contains(SA_POLICY) ? NA_POLICY : SA_POLICY;
        }

        private async Task ValidateBankDetails()
        {
            try
            {
                await ShowLoading();

                // The keys were built with ToString from numeric lookup keys, so Convert.ToInt16
                // parses them back. The backing fields are read directly after ValidateProperties
                // has passed.
                var result = await _bankingService.ValidateBankingDetails(
                                                    null,
                                                    Convert.ToInt16(_selectedBank.Key),
                                                    Convert.ToInt16(_selectedAccountType.Key),
                                                    _accountNumber,
                                                    _accountHolderName,
                                                    _branchCode);

                // Any other status navigates nowhere, and the finally block still hides the
                // loading overlay.
                switch (result.ReturnStatus)
                {
                    case GenericStatusResult.Success:
                        // IdNumber sends IDNumber for RSA IDs and for business accounts, where the
                        // other field is hidden, and sends OtherIDNumber for any other ID type.
                        await _navigationService.NavigateAsync<BankingDetailsLinkProductsView>(new NavigationParameters
                        {
                            {
                                "GetBankInfoItem",
                                new GetBankInfoItem
                                {
                                    AccountHolder = AccountHolderName,
                                    AccountNumber = AccountNumber,
                                    AccountType = Convert.ToInt16(SelectedAccountType.Key),
                                    AccountTypeName = SelectedAccountType.DisplayValue,
                                    BranchCode = BranchCode,
                                    Institute = Convert.ToInt16(SelectedBank.Key),
                                    InstituteName = SelectedBank.DisplayValue,
                                }
                            },
                            { "IdNumber", IsRSAID || !IsIdVisible ? IDNumber : OtherIDNumber},
                            { "IdType", SelectedIDType.Key }
                        });
                        break;

                    case GenericStatusResult.ServiceException:
                        // A service failure shows the service's own message on an error page that
                        // pops back to this form.
                        await _navigationService.NavigateAsync<Global.ErrorView>(new NavigationParameters
                        {
                            { "Behaviour", Global.PageBehaviour.Pop},
                            { "ContinueButtonText", "DONE"},
                            { "Heading", "Error"},
                            { "Message", result.ReturnMessage},
                            { "PageTitle", "Error"},
                            { "Type", Global.ErrorType.Generic},
                        });
                        break;

                    case GenericStatusResult.ValidationException:
                        // A rejection of the details shows fixed warning text rather than the
                        // service message, and then pops back.
                        await _navigationService.NavigateAsync<Global.WarningView>(new NavigationParameters
                        {
                            { "Behaviour", Global.PageBehaviour.Pop},
                            { "ContinueButtonText", "DONE"},
                            { "HasNavigationBar", true},
                            { "Heading", "Warning"},
                            { "Message", "Your bank account details are invalid."},
                            { "PageTitle", "Warning"},
                        });
                        break;
                }
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
            }
            finally
            {
                await HideLoading();
            }
		}

        private async Task NavigateToLinkProducts()
        {
            // If any validation attribute fails, nothing is sent to the service and no analytics
            // event is tracked.
            if (!ValidateProperties())
            {
                return;
            }

            await ValidateBankDetails();
            // This event is tracked after verification completes, whichever page it opened, but
            // not when verification throws.
            _analyticsService.TrackEvent("Go to link from add bank");
        }

        private async Task Cancel()
        {
            // The cancel event is recorded only after the back navigation has completed.
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("Cancel from add bank");
        }
    }
}
