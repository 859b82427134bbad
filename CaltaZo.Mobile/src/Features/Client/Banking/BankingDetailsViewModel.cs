/*
 * Drives the banking details screen. Initialization reads a feature flag, logs an open event with
 * the navigation source and route, refreshes notifications, then loads the client's bank accounts
 * and turns each one into a card. The selected account is the first by default or one picked
 * through a card. It decides which products are grouped into monthly and annual premium
 * collections, and each product is tagged with any matching missed payment. The navigation
 * commands read SelectedBankInfoItem, Cards, BankCardSelectedIndex and PremiumCollectionItems, so
 * these must be loaded before the commands run.
 */
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.Notifications;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    using System.Threading.Tasks;
    using CaltaZo.Mobile.Features.Client.RequestAChange;
    using CaltaZo.Mobile.Framework;
    using CaltaZo.Mobile.Framework.Base;
    using CaltaZo.Mobile.Helpers;
    using CaltaZo.Mobile.Services.Api.BankingDetails;
    using CaltaZo.Mobile.Services.Analytics;
    using CaltaZo.Mobile.Services.Api.Notifications;
    using CaltaZo.Mobile.Services.Api.Policy;
    using CaltaZo.Mobile.Services.AppConfiguration;
    using CaltaZo.Mobile.Services.Settings;
    using CaltaZo.Mobile.Services.User;
    using Prism.Navigation;
    using Prism.Services;
    using Rg.Plugins.Popup.Contracts;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Xamarin.Forms;
    using CaltaZo.Mobile.Features.Client.Banking.DebitOrder;
    using CaltaZo.Mobile.Features.Client.Documents;

    public class BankingDetailsViewModel : BaseViewModel, INavigatedAware, IInitializeAsync
    {
        private readonly IBankingDetailsService _bankingService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;
        private readonly IPopupNavigation _popupNavigation;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly NotificationService _notificationService;
        private readonly IPageDialogService _pageDialogService;
        private readonly AppConfigurationService _appConfigurationService;
        private readonly CombinedAnalyticsService _combinedAnalyticsService;

        /// <summary>
        /// Premium groups for the selected account: at most one monthly group followed by at most
        /// one annual group.
        /// </summary>
        private List<PremiumRichCollectionControlViewModel> _premiumCollectionItems;
        private List<BankCardControlViewModel> _cards;
        private List<GetBankInfoItem> _bankInfos;
        /// <summary>
        /// Position in Cards of the selected card; NavigateToChangeDebitOrder reads the card at
        /// this index.
        /// </summary>
        private int _bankCardSelectedIndex;
        private bool _showChangeDebitOrder;
        /// <summary>
        /// Account whose products feed PremiumCollectionItems and which is passed on to the edit,
        /// link and debit order pages.
        /// </summary>
        private GetBankInfoItem _selectedBankInfoItem;

        public ICommand EditBankingDetailsCommand { get; }
        public ICommand BankAccountSelected { get; }
        public ICommand LinkProductsCommand { get; }
        public ICommand CallCommand { get; }
        public ICommand NavigateToChangeDebitOrderCommand { get; }
        public ICommand NavigateToMakeAChangeCommand { get; }
        public ICommand NavigateToRequestDocumentsCommand { get; }

        /// <summary>
        /// Starts true until GetBankingDetails has set it from the loaded accounts.
        /// </summary>
        private bool _hideLinkItems = true;
        private string _navigationSource;
        private string _navigationRoute;

        public BankingDetailsViewModel(IBankingDetailsService bankingService, 
                                       UserService userService, 
                                       PolicyService policyService, 
                                       IAnalyticsService analyticsService, 
                                       INavigationService navigationService, 
                                       IPopupNavigation popupNavigation, 
                                       ILocalAppSettings localAppSettings, 
                                       NotificationService notificationService,
                                       IPageDialogService pageDialogService,
                                       AppConfigurationService appConfigurationService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _popupNavigation = popupNavigation;
            _localAppSettings = localAppSettings;
            _analyticsService = analyticsService;
            _bankingService = bankingService;
            _userService = userService;
            _policyService = policyService;
            _notificationService = notificationService;
            _pageDialogService = pageDialogService;
            _appConfigurationService = appConfigurationService;
            // The as cast leaves this null when the injected analytics service is another type;
            // NavigateToChangeDebitOrder reads its NavigationRoute.
            _combinedAnalyticsService = _analyticsService as CombinedAnalyticsService;

            // Passes the IsClient setting and the ContainsNamibianPolicy flag to CallCaltaZo,
            // which chooses what to call from them.
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));
            BankAccountSelected = new Command<BankCardControlViewModel>(SetSelectedBankInfoItemFromBankCard);
            // This same command instance is also handed to every card built in GetBankingDetails,
            // so a card's edit action runs EditBankingDetails.
            EditBankingDetailsCommand = new AsyncCommand(EditBankingDetails);
            LinkProductsCommand = new AsyncCommand(NavigateToLinkProducts);
            NavigateToChangeDebitOrderCommand = new AsyncCommand(NavigateToChangeDebitOrder);
            NavigateToMakeAChangeCommand = new AsyncCommand(NavigateToMakeAChange);
            NavigateToRequestDocumentsCommand = new AsyncCommand(NavigateToRequestDocuments);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // The explicit cast requires the injected analytics service to be a
            // CombinedAnalyticsService, because its navigation source and route are read below.
            var analyticsService = (CombinedAnalyticsService)_analyticsService;

            await ConfigureFeatures();

            // A null or whitespace source is logged as an empty string, while the route is logged
            // as it is.
            _navigationSource = !string.IsNullOrWhiteSpace(analyticsService.NavigationSource) ? analyticsService.NavigationSource : "";
            _navigationRoute = analyticsService.NavigationRoute;
            _analyticsService.TrackEvent("edit_banking_details_open", new Dictionary<string, object>
            {
                { "source", _navigationSource },
                { "route", _navigationRoute }
            });

            // A failed refresh is only logged so the banking details still load. The refresh comes
            // first because PopulatePremiumItemsFromSelectedBankInfo matches products against the
            // service's MissedPayments.
            try
            {
                await _notificationService.RefreshUserNotifications(false);
            }
            catch (Exception e)
            {
                Log.Error(e, "Error refreshing user notifications");
            }

            await GetBankingDetails();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Set by a page that wants this screen to reload when navigating back. Cards is
            // cleared first so the old cards are not shown during the reload, and the index is
            // reset to match the first account that GetBankingDetails selects.
            if (parameters.ContainsKey("refreshBanking"))
            {
                Cards = new List<BankCardControlViewModel>();
                await GetBankingDetails();
                BankCardSelectedIndex = 0;
                BankCardSelectedIndex = 0;
            }
        }

        public GetBankInfoItem SelectedBankInfoItem
        {
            get => _selectedBankInfoItem;
            set => SetProperty(ref _selectedBankInfoItem, value);
        }

        public List<GetBankInfoItem> BankInfos
        {
            get => _bankInfos;
            set => SetProperty(ref _bankInfos, value);
        }

        public List<BankCardControlViewModel> Cards
        {
            get => _cards;
            set => SetProperty(ref _cards, value);
        }

        public int BankCardSelectedIndex
        {
            get => _bankCardSelectedIndex;
            set => SetProperty(ref _bankCardSelectedIndex, value);
        }

        public List<PremiumRichCollectionControlViewModel> PremiumCollectionItems
        {
            get => _premiumCollectionItems;
            set => SetProperty(ref _premiumCollectionItems, value);
        }

        public bool HideLinkItems
        {
            get => _hideLinkItems;
            set => SetProperty(ref _hideLinkItems, value);
        }

        public bool ShowChangeDebitOrder
        {
            get => _showChangeDebitOrder;
            set => SetProperty(ref _showChangeDebitOrder, value);
        }

        /// <summary>
        /// Shows a loading indicator, fetches the accounts and builds one card per account. It then
        /// selects the first account and builds its premium groups. Any exception is shown as an
        /// error dialog, and the finally block hides the indicator on both paths.
        /// </summary>
        private async Task GetBankingDetails()
        {
            try
            {
                await ShowLoading("Getting banking details...");
                
                var bankingDetails = await _bankingService.GetBankingInfo();

                BankInfos = bankingDetails?.BankInfos;

                var cards = new List<BankCardControlViewModel>();

                foreach (var bankInfoItem in BankInfos)
                {
                    // Stays null when none of the account's products block editing; a null message
                    // means the card can be edited.
                    var cannotEditMessage = default(string);

                    // The three checks run in order and each later match overwrites the earlier
                    // message. For example, an account with a pending change and a product where
                    // the user is not the policyholder ends up with the policyholder message.
                    if (bankInfoItem.ProductInfo.Any(x => x.PendingChangesFlag)) 
                        cannotEditMessage = "Sorry, there are already changes pending on this account. Please call " + CallOUTHelper.GetCallCaltazoNumber(_localAppSettings.IsClient, _policyService.ContainsNamibianPolicy);
                    if (bankInfoItem.ProductInfo.Any(x => x.MultiBankFlag || !x.ChangesAllowed)) 
                        cannotEditMessage = "Sorry, we can’t process your changes. Please call " + CallOUTHelper.GetCallCaltazoNumber(_localAppSettings.IsClient, _policyService.ContainsNamibianPolicy);
                    if (bankInfoItem.ProductInfo.Any(x => !x.PolicyHolderFlag)) 
                        cannotEditMessage = "Sorry, you can’t edit bank details because you’re not the policyholder.";

                    cards.Add(new BankCardControlViewModel
                    {
                        AccountHolderName = bankInfoItem.AccountHolder,
                        AccountNumber = bankInfoItem.AccountNumber,
                        BankName = bankInfoItem.InstituteName,
                        AccountType = bankInfoItem.AccountTypeName,
                        CannotEditMessage = cannotEditMessage,
                        EditBankingDetailsCommand = EditBankingDetailsCommand,
                        BankCode = bankInfoItem.BankCode,
                        Institute = bankInfoItem.Institute
                    });
                }

                // Cards gets a new list built from the local one, so the bound property changes
                // once with every card in place.
                Cards = new List<BankCardControlViewModel>(cards);

                // With several accounts the link items are hidden only when the first card is
                // editable; with one account or none they are always shown.
                if (BankInfos?.Count > 1)
                {
                    HideLinkItems = cards.First()?.CannotEditMessage == null;
                }
                else
                {
                    HideLinkItems = false;
                }

                // The first account is selected by default to match BankCardSelectedIndex 0, and
                // the premium groups below are built from it.
                SelectedBankInfoItem = BankInfos?.First();

                PopulatePremiumItemsFromSelectedBankInfo();
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "Error");
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Splits the selected account's products by payment frequency, compared in upper case
        /// after trimming, into a monthly and an annual group; any other frequency is left out.
        /// Each group's total is the sum of its premiums, so monthly premiums of 100 and 250 give
        /// TotalPremium 350. Only non-empty groups are published, monthly first, and each item is
        /// linked to a missed payment when one matches.
        /// </summary>
        private void PopulatePremiumItemsFromSelectedBankInfo()
        {
            var productsResult = new List<PremiumRichCollectionControlViewModel>();

            var monthlyPremiumsItems = new PremiumRichCollectionControlViewModel
            {
                PremiumItems = new List<ProductContainerItemViewModel>()
            };

            var annualPremiumsItems = new PremiumRichCollectionControlViewModel
            {
                PremiumItems = new List<ProductContainerItemViewModel>()
            };

            if (SelectedBankInfoItem?.ProductInfo?.Any() == true)
            {
                foreach (var premium in SelectedBankInfoItem?.ProductInfo)
                {
                    if (premium.PaymentFrequency.ToUpper().Trim().Equals("MONTHLY"))
                    {
                        monthlyPremiumsItems.PremiumItems?.Add(new ProductContainerItemViewModel(_popupNavigation)
                        {
                            DebitDate = StringFormattingHelpers.GetNextCollectionDate(premium.CollectionDay) ?? "",
                            OTNumber = premium.PolicyNumber,
                            IsSelectable = false,
                            Premium = premium.ProductPremium,
                            ProductName = premium.ProductDescription,
                            PolicyProductKey = premium.PolicyProductKey
                        });
                        monthlyPremiumsItems.TotalPremium = monthlyPremiumsItems.TotalPremium + premium.ProductPremium;
                    }
                    else if (premium.PaymentFrequency.ToUpper().Trim().Equals("ANNUAL"))
                    {
                        annualPremiumsItems.PremiumItems?.Add(new ProductContainerItemViewModel(_popupNavigation)
                        {
                            DebitDate = StringFormattingHelpers.GetNextCollectionDate(premium.CollectionDay) + " of " + premium.CollectionMonth.Substring(0, 3),
                            OTNumber = premium.PolicyNumber,
                            IsSelectable = false,
                            Premium = premium.ProductPremium,
                            ProductName = premium.ProductDescription,
                            PolicyProductKey = premium.PolicyProductKey,
                            IsAnnualPremium = true
                        });
                        annualPremiumsItems.TotalPremium = annualPremiumsItems.TotalPremium + premium.ProductPremium;
                    }
                }
            }

            if (monthlyPremiumsItems.PremiumItems.Any())
            {
                monthlyPremiumsItems.SetOTNumber();
                productsResult.Add(monthlyPremiumsItems);
            }

            if (annualPremiumsItems.PremiumItems.Any())
            {
                annualPremiumsItems.SetOTNumber();
                // Marks the group itself as annual, in addition to each of its items.
                annualPremiumsItems.IsAnnualPremium = true;
                productsResult.Add(annualPremiumsItems);
            }

            foreach (var policy in productsResult.SelectMany(item => item.PremiumItems))
            {
                // Takes the text after the last '*' of the product key, so "A*B*C" gives "C". A
                // key with no '*' gives index -1 plus 1, which is 0, so the whole key is used.
                var productKey = policy.PolicyProductKey.Substring(policy.PolicyProductKey.LastIndexOf('*') + 1);
                // The first missed payment with the same policy number and a product code that
                // contains the key is attached; null when none matches or MissedPayments is null.
                policy.MissedPayment = _notificationService.MissedPayments?
                    .FirstOrDefault(x => x.PolicyNumber == policy.OTNumber && x.Products.Any(p => p.ProductCode.Contains(productKey)));
            }

            PremiumCollectionItems = productsResult;
        }

        /// <summary>
        /// Runs when a card is tapped. It finds the card's position in Cards and picks the first
        /// account whose BankCode equals the card's. It then rebuilds the premium groups for that
        /// account. With several accounts, the link items are hidden only when the tapped card is
        /// editable.
        /// </summary>
        private void SetSelectedBankInfoItemFromBankCard(BankCardControlViewModel bankCardControlViewModel)
        {
            // IndexOf gives -1 for a card that is not in Cards, including null.
            BankCardSelectedIndex = Cards.IndexOf(bankCardControlViewModel);

            if (bankCardControlViewModel != null)
            {
                SelectedBankInfoItem =
                    BankInfos.First(x => x.BankCode == bankCardControlViewModel.BankCode);
                PopulatePremiumItemsFromSelectedBankInfo();

                if (BankInfos?.Count > 1)
                {
                    HideLinkItems = bankCardControlViewModel.CannotEditMessage == null;
                }
            }
        }

        private async Task NavigateToLinkProducts()
        {
            var navigationResult = await _navigationService.NavigateAsync<BankingDetailsLinkProductsView>(new NavigationParameters
            {
                { "GetBankInfoItem", SelectedBankInfoItem }
            });
            // On a failed navigation the stored exception is shown with a retry message. The
            // analytics event below is sent whether or not navigation succeeded.
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(navigationResult.Exception, "Claim Types Error", 
                    "Your request could not be completed. Please try again.");
            }

            _analyticsService.TrackEvent("Go to link products");
        }

        private async Task EditBankingDetails()
        {
            // Hands the edit page the current premium groups together with the selected account.
            await _navigationService.NavigateAsync<EditBankingDetailsView>(new NavigationParameters
            {
                { "PremiumCollectionItems", PremiumCollectionItems },
                { "BankInfo", SelectedBankInfoItem }
            });

            _analyticsService.TrackEvent("Go to edit bank account");
        }

        public async Task NavigateToMakeAChange()
        {
            _analyticsService.TrackEvent("make_a_change_open", new Dictionary<string, object>
            {
                { "location", "banking_details" }
            });

            await _navigationService.NavigateAsync<MakeAChangeDashboardView>();
        }

        public async Task NavigateToRequestDocuments()
        {
            _analyticsService.TrackEvent("open_request_documents", new Dictionary<string, object>
            {
                { "route", "edit_banking_details" }
            });

            await _navigationService.NavigateAsync<RequestDocumentsView>(new NavigationParameters
            {
                { "PolicyNumber", SelectedBankInfoItem.ProductInfo.FirstOrDefault()?.PolicyNumber},
                { "ProductKey", ""},
                { "DocumentType", "TAXINVOICE"}
            });
        }

        public async Task ConfigureFeatures()
        {
            // Called at the start of InitializeAsync, so the flag is set before the accounts load.
            ShowChangeDebitOrder = await _appConfigurationService.IsFeatureEnabled(Features.Deeplinking.Feature.ChangeDebitOrder);
        }

        /// <summary>
        /// Checks the selected card first: when it carries a cannot-edit message, that message is
        /// shown in an alert and nothing else happens. Otherwise it logs an analytics event and
        /// opens the product selection page. The same event data, including a new GUID session id
        /// for each attempt, is passed along so the following pages can report under that session.
        /// </summary>
        public async Task NavigateToChangeDebitOrder()
        {
            // BankCardSelectedIndex must point inside Cards, which holds after loading or a card
            // tap.
            var cannotEditMessage = Cards[BankCardSelectedIndex].CannotEditMessage;
            if(!string.IsNullOrWhiteSpace(cannotEditMessage))
            {
                await _pageDialogService.DisplayAlertAsync("Change debit order", cannotEditMessage, "OK");
                return;
            }

            var navigationRoute = _combinedAnalyticsService.NavigationRoute;

            var analyticsEventData = new Dictionary<string, object>()
            {
                { "feature", "client_financial_summary_page" },
                { "message", "change_debit_order_date" },
                { "route", navigationRoute },
                { "sub_route", "change_dod_banking_payment_card" },
                { "change_dod_session_id", Guid.NewGuid().ToString() },
                { "reference", "" }
            };

            _analyticsService.TrackEvent("change_dod_banking_and_payment_details", analyticsEventData);

            await _navigationService.NavigateAsync<SelectProductView>(new NavigationParameters
            {
                { "PremiumCollectionItems", PremiumCollectionItems },
                { "BankInfo", SelectedBankInfoItem },
                { "AnalyticsEventData", analyticsEventData }
            });
        }
    }
}
