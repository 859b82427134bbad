/*
 * Builds the screen where a user links policy products from other bank accounts to one chosen
 * account. On forward navigation, InitializeAsync reads the chosen account and ID values from the
 * navigation parameters. It lists that account's own products as fixed, switched-on rows, then
 * fetches every account and adds eligible products from accounts with a different bank code as
 * rows the user can switch. Switching those rows updates _selectedProducts, a count of added
 * products and the premium collection summary. Next sends a copy of the account, carrying the
 * selected product list and the ID values, to the confirmation screen, or shows a warning when
 * nothing was added.
 */
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public class BankingDetailsLinkProductsViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IBankingDetailsService _bankingDetailsService;
        private readonly INavigationService _navigationService;
        private readonly IPopupNavigation _popupNavigation;

        private List<PremiumCollectionControlViewModel> _premiumCollectionItems;
        /// <summary>
        /// Starts as a copy of the chosen account's products. Products from other accounts are
        /// added to or removed from it as rows are switched, and it is what gets sent to
        /// confirmation.
        /// </summary>
        private List<BankInfoProductItem> _selectedProducts;
        /// <summary>
        /// Filled by GetSelectableProducts and later searched by FindProductByProductCode to map a
        /// switched row back to its product item.
        /// </summary>
        private List<GetBankInfoItem> _otherAccounts;

        private GetBankInfoItem _currentAccount;
        private string _bankAccountName;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Counts only products brought in from other accounts, because the account's own rows have
        /// no change handler. NavigateToConfirmationScreen requires this to be at least 1.
        /// </summary>
        private int _addedProductsCount = 0;

        /// <summary>
        /// _idNumber and _idType are read on forward navigation and passed on unchanged to the
        /// confirmation screen.
        /// </summary>
        private string _idNumber;
        private string _idType;

        public ICommand CancelCommand { get; }
        public ICommand NextCommand { get; }
        public ICommand CallCommand { get; }

        public BankingDetailsLinkProductsViewModel(
            IBankingDetailsService bankingDetailsService,
            IAnalyticsService analyticsService,
            PolicyService policyService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            ILocalAppSettings localAppSettings) : base(popupNavigation)
        {
            _bankingDetailsService = bankingDetailsService;
            _navigationService = navigationService;
            _popupNavigation = popupNavigation;
            _analyticsService = analyticsService;

            Products = new System.Collections.ObjectModel.ObservableCollection<ProductContainerItemViewModel>();

            CancelCommand = new AsyncCommand(CancelLinkProducts);
            NextCommand = new AsyncCommand(NavigateToConfirmationScreen);
            // The lambda reads IsClient and ContainsNamibianPolicy each time the command runs, not
            // once at construction.
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));
        }

        public System.Collections.ObjectModel.ObservableCollection<ProductContainerItemViewModel> Products { get; set; }

        public List<PremiumCollectionControlViewModel> PremiumCollectionItems
        {
            get => _premiumCollectionItems;
            set => SetProperty(ref _premiumCollectionItems, value);
        }

        public string BankAccountName
        {
            get => _bankAccountName;
            set => SetProperty(ref _bankAccountName, value);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Link products", "Banking");

            // Returning to this page skips all setup, so Products, which is only ever appended to,
            // is not filled a second time and the current selection survives.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                _currentAccount = parameters.GetValue<GetBankInfoItem>("GetBankInfoItem");
                _idType = parameters.GetValue<string>("IdType");
                _idNumber = parameters.GetValue<string>("IdNumber");

                // For example, InstituteName "Bank A" and AccountNumber "123" give "Bank A account
                // (123)". A null account yields " account ()".
                BankAccountName = _currentAccount?.InstituteName + " account (" + _currentAccount?.AccountNumber + ")";

                if (_currentAccount?.ProductInfo != null)
                {
                    foreach (var product in _currentAccount?.ProductInfo)
                    {
                        string date;
                        var isAnnual = false;

                        // Annual premiums show the collection day plus the first three letters of
                        // CollectionMonth, so "March" becomes "… of Mar". This requires
                        // CollectionMonth to be non-null with at least three characters.
                        if (product.PaymentFrequency.ToUpper().Trim().Equals("ANNUAL"))
                        {
                            date = $"{StringFormattingHelpers.GetNextCollectionDate(product.CollectionDay)} of {product.CollectionMonth.Substring(0, 3)}";
                            isAnnual = true;
                        }
                        else
                        {
                            // A null next-collection date from the helper is shown as an empty
                            // string.
                            date = StringFormattingHelpers.GetNextCollectionDate(product.CollectionDay) ?? "";
                        }

                        // The account's existing products are shown switched on and locked. No
                        // PropertyChanged handler is attached to them, so they never affect
                        // _selectedProducts or the counter.
                        Products.Add(new ProductContainerItemViewModel(_popupNavigation)
                        {
                            DebitDate = date,
                            OTNumber = product.PolicyNumber,
                            IsSelectable = true,
                            Toggled = true,
                            IsToggleEnabled = false,
                            Premium = product.ProductPremium,
                            ProductName = product.ProductDescription,
                            PolicyProductKey = product.PolicyProductKey,
                            IsAnnualPremium = isAnnual
                        });
                    }

                    // Copying the list keeps later Insert and Remove calls from changing
                    // _currentAccount.ProductInfo itself.
                    _selectedProducts = new List<BankInfoProductItem>(_currentAccount.ProductInfo);
                }
                else
                {
                    _selectedProducts = new List<BankInfoProductItem>();
                }

                // The summary starts from the account's own products and is rebuilt on each switch
                // change.
                PremiumCollectionItems = BankingHelpers.GetPremiumCollections(_selectedProducts);

                await GetSelectableProducts().ConfigureAwait(false);
            }
        }

        private async Task GetSelectableProducts()
        {
            var allBankAccountsResult = await _bankingDetailsService.GetBankingInfo();

            // Every account sharing the chosen account's BankCode is left out, not only the chosen
            // account, so only products at other banks are offered.
            _otherAccounts = allBankAccountsResult.BankInfos.Where(x => x.BankCode != _currentAccount.BankCode).ToList();

            foreach (var bankInfoItem in _otherAccounts)
            {
                foreach (var bankInfoProductItem in bankInfoItem.ProductInfo)
                {
                    // A product is offered only if it is not multi-bank, allows changes, belongs
                    // to the policy holder and has no pending change.
                    if (!bankInfoProductItem.MultiBankFlag &&
                        bankInfoProductItem.ChangesAllowed &&
                        bankInfoProductItem.PolicyHolderFlag &&
                        !bankInfoProductItem.PendingChangesFlag)
                    {
                        string date;
                        var isAnnual = false;

                        if (bankInfoProductItem.PaymentFrequency.Trim().ToUpper().Equals("ANNUAL"))
                        {
                            date = $"{StringFormattingHelpers.GetNextCollectionDate(bankInfoProductItem.CollectionDay)} of {bankInfoProductItem.CollectionMonth.Substring(0, 3)}";
                            isAnnual = true;
                        }
                        else
                        {
                            date = StringFormattingHelpers.GetNextCollectionDate(bankInfoProductItem.CollectionDay) ?? "";
                        }

                        // IsToggleEnabled is not set here, unlike the account's own rows, so these
                        // rows start in the view model's default toggle state.
                        var viewModel = new ProductContainerItemViewModel(_popupNavigation)
                        {
                            DebitDate = date,
                            OTNumber = bankInfoProductItem.PolicyNumber,
                            IsSelectable = true,
                            Premium = bankInfoProductItem.ProductPremium,
                            ProductName = bankInfoProductItem.ProductDescription,
                            PolicyProductKey = bankInfoProductItem.PolicyProductKey,
                            IsAnnualPremium = isAnnual
                        };

                        // Only rows from other accounts are subscribed, which is what makes the
                        // counter track additions alone.
                        viewModel.PropertyChanged += ProductViewModelOnPropertyChanged;

                        Products.Add(viewModel);
                    }
                }
            }
        }

        private void ProductViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var productViewModel = (ProductContainerItemViewModel)sender;

            if (e.PropertyName == "Toggled")
            {
                // A row is matched back to its product by policy number and description together.
                // A row with no match in _otherAccounts changes nothing but still triggers the
                // summary rebuild below.
                var product = FindProductByProductCode(productViewModel.OTNumber, productViewModel.ProductName);
                if (product != null)
                {
                    if (productViewModel.Toggled)
                    {
                        // This guard stops a repeated "on" notification from inserting the same
                        // product twice or counting it twice. New products go to the front of the
                        // list.
                        if (_selectedProducts.FirstOrDefault(x => x.PolicyNumber == productViewModel.OTNumber && x.ProductDescription == productViewModel.ProductName) == null)
                        {
                            _selectedProducts.Insert(0, product);
                            _addedProductsCount++;
                        }
                    }
                    else
                    {
                        // Switching a row off removes the matched product and lowers the count. So
                        // on, then off, leaves the count where it started.
                        _selectedProducts.Remove(product);
                        _addedProductsCount--;
                    }
                }

                PremiumCollectionItems = BankingHelpers.GetPremiumCollections(_selectedProducts);
            }
        }

        /// <summary>
        /// Despite the parameter name, this matches on PolicyNumber and ProductDescription. It
        /// returns the first match across all other accounts, or null when none matches.
        /// </summary>
        private BankInfoProductItem FindProductByProductCode(string productCode, string productName)
        {
            foreach (var bankInfoItem in _otherAccounts)
            {
                foreach (var bankInfoProductItem in bankInfoItem.ProductInfo)
                {
                    if (bankInfoProductItem.PolicyNumber == productCode && bankInfoProductItem.ProductDescription == productName)
                    {
                        return bankInfoProductItem;
                    }
                }
            }

            return null;
        }

        private async Task CancelLinkProducts()
        {
            // The selection is emptied before navigating back. The analytics event is recorded
            // only after GoBackAsync completes.
            _selectedProducts.Clear();

            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("Cancel link product");
        }

        private async Task NavigateToConfirmationScreen()
        {
            // Only products added from other accounts count, so an account's existing products
            // alone cannot pass this check.
            if (_addedProductsCount < 1)
            {
                await _navigationService.NavigateAsync<WarningView>(new NavigationParameters
                {
                    { "ContinueButtonText", "DONE" },
                    { "Heading", "Error" },
                    { "Message", "Please select one or more products from above."},
                    { "PageTitle", "Error" },
                    { "Type", ErrorType.Generic }
                });
            }
            else
            {

                // A new GetBankInfoItem copies the account fields. Its ProductInfo is a fresh list
                // copied from _selectedProducts, so later changes to the selection here do not
                // alter what was passed on.
                var parameters = new NavigationParameters
                {
                    {
                        "GetBankInfoItem", new GetBankInfoItem
                        {
                            AccountHolder = _currentAccount.AccountHolder,
                            AccountNumber = _currentAccount.AccountNumber,
                            AccountType = _currentAccount.AccountType,
                            AccountTypeName = _currentAccount.AccountTypeName,
                            BankCode = _currentAccount.BankCode,
                            BranchCode = _currentAccount.BranchCode,
                            Institute = _currentAccount.Institute,
                            InstituteName = _currentAccount.InstituteName,
                            ProductInfo = new List<BankInfoProductItem>(_selectedProducts)
                        }
                    },
                    { "IdNumber", _idNumber },
                    { "IdType", _idType }
                };
                // The tracking event is sent only after navigation to the confirmation screen
                // completes.
                await _navigationService.NavigateAsync<BankingDetailsLinkProductConfirmationView>(parameters);
                _analyticsService.TrackEvent("Go to linking confirmation");
            }
        }
    }
}
