/*
 * Lets the user pick one policy premium for a debit order change, and keeps analytics data up to
 * date along the way. Initialize or OnNavigatedTo reads the navigation parameters, and
 * SetCollection flattens the incoming premium groups into PremiumCollectionItems and rebuilds the
 * shared AnalyticsEventData dictionary. Tapping an item runs SelectedProductToggle, which
 * untoggles the other items. Next validates, writes the chosen item's details into the analytics
 * data and navigates to SelectDebitOrderView with the premium, bank info and analytics.
 * AnalyticsEventData must be set before SetCollection runs, because its helpers read and write it
 * directly.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    public class SelectProductViewModel : BaseViewModel, INavigatedAware, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPopupNavigation _popupNavigation;
        private GetBankInfoItem _selectedBankInfoItem;
        private ProductContainerItemViewModel _selectedProduct;
        private ObservableCollection<ProductContainerItemViewModel> _premiumCollectionItems;
        /// <summary>
        /// Holds the event properties sent with every event tracked on this page; it arrives
        /// through the navigation parameters and Next passes it on to the next page.
        /// </summary>
        private Dictionary<string, object> _analyticsEventData;

        public SelectProductViewModel(INavigationService navigationService, IPopupNavigation popupNavigation, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _popupNavigation = popupNavigation;
        }

        public Dictionary<string, object> AnalyticsEventData
        {
            get => _analyticsEventData;
            set => SetProperty(ref _analyticsEventData, value);
        }

        public GetBankInfoItem SelectedBankInfoItem
        {
            get => _selectedBankInfoItem;
            set => SetProperty(ref _selectedBankInfoItem, value);
        }

        public ObservableCollection<ProductContainerItemViewModel> PremiumCollectionItems
        {
            get => _premiumCollectionItems;
            set => SetProperty(ref _premiumCollectionItems, value);
        }

        /// <summary>
        /// This Required rule is the only validation attribute on the page; its error is cleared in
        /// SelectedProductToggle and again whenever SetCollection rebuilds the list.
        /// </summary>
        [Required(ErrorMessage = "Please select one product")]
        public ProductContainerItemViewModel SelectedProduct
        {
            get => _selectedProduct;
            set => SetProperty(ref _selectedProduct, value);
        }

        /// <summary>
        /// Next
        /// </summary>
        public Command NextCommand
        {
            get
            {
                return new Command(async x =>
                {
                    await Next();
                });
            }
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public Command CancelCommand
        {
            get
            {
                return new Command(async x => 
                {
                    await Cancel();
                });
            }
        }
        public Command<ProductContainerItemViewModel> SelectedProductCommand
        {
            get
            {
                return new Command<ProductContainerItemViewModel>((ProductContainerItemViewModel x) =>
                {
                    SelectedProductToggle(x);
                });
            }
        }

        /// <summary>
        /// Marks the tapped item as toggled and untoggles every item whose PolicyProductKey differs
        /// from it, so items that share the tapped key keep their current state.
        /// </summary>
        public void SelectedProductToggle(ProductContainerItemViewModel productContainerItemViewModel)
        {
            productContainerItemViewModel.Toggled = true;
            SelectedProduct = productContainerItemViewModel;
            foreach (ProductContainerItemViewModel item in PremiumCollectionItems)
            {
                if (item.PolicyProductKey != productContainerItemViewModel.PolicyProductKey)
                {
                    item.Toggled = false;
                    ClearPropertyError(nameof(SelectedProduct));

                }
            }

        }

        /// <summary>
        /// Next
        /// </summary>
        public async Task Next()
        {
            // When the check fails, the method returns before any analytics is tracked or any
            // navigation happens.
            if (!ValidateProperties())
                return;


            // Uses the Toggled flag rather than SelectedProduct, so an item that arrived already
            // toggled counts even if the user tapped nothing.
            var toggledProduct = PremiumCollectionItems.FirstOrDefault(x => x.Toggled == true);

            // If no item is toggled, the per-product keys keep the comma-joined values from
            // GenerateAnalytics, and "Premium" is passed on as null.
            if (toggledProduct != null)
            {
                AnalyticsEventData["reference"] = (SelectedBankInfoItem.CustBankKey);
                // Keeps the text after the last '*': "A*B*C" gives "C". A key with no '*' gives
                // LastIndexOf -1, so the start index is 0 and the whole key is kept. Joining a
                // one-element array returns that element alone.
                AnalyticsEventData["product"] = string.Join(",", new[] { toggledProduct.PolicyProductKey.Substring(toggledProduct.PolicyProductKey.LastIndexOf('*') + 1) });
                AnalyticsEventData["policy_number"] = toggledProduct.OTNumber;
                AnalyticsEventData["debit_order_type"] = toggledProduct.IsAnnualPremium ? "ANNUAL" : "MONTHLY";
            }
            _analyticsService.TrackEvent("change_dod_select_product_continue", AnalyticsEventData);


            await _navigationService.NavigateAsync<SelectDebitOrderView>(new NavigationParameters()
                {
                    { "Premium", toggledProduct },
                    { "BankInfo", SelectedBankInfoItem},
                    { nameof(AnalyticsEventData), AnalyticsEventData}
                });

        }

        public async Task Cancel()
        {
            _analyticsService.TrackEvent("change_dod_select_product_cancel", AnalyticsEventData);
            await _navigationService.GoBackAsync(new NavigationParameters()
            {
                { "refreshBanking", true }
            });
        }


        /// <summary>
        /// Prism calls this before OnNavigatedTo. The analytics dictionary and bank info are read
        /// first because SetCollection uses both through its analytics helpers.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey(nameof(AnalyticsEventData)))
            {
                AnalyticsEventData = parameters.GetValue<Dictionary<string, object>>(nameof(AnalyticsEventData));
            }

            if (parameters.ContainsKey("BankInfo"))
            {
                SelectedBankInfoItem = parameters.GetValue<GetBankInfoItem>("BankInfo");
            }

            SetCollection(parameters, "change_dod_banking_payment_card");

            _analyticsService.TrackEvent("change_dod_select_product_view", AnalyticsEventData);
        }

        /// <summary>
        /// Builds comma-joined lists with one entry per item, in list order. The reference list
        /// repeats the single bank key once per item, so two items with key "K" give "K,K".
        /// Dictionary.Add throws when the key already exists, so ClearOldAnalytics must run before
        /// this method.
        /// </summary>
        public void GenerateAnalytics()
        {
            var policyNumbers = new List<string>();
            var references = new List<string>();
            var debitOrderTypes = new List<string>();

            foreach (var item in PremiumCollectionItems)
            {
                policyNumbers.Add(item.OTNumber);
                references.Add(SelectedBankInfoItem.CustBankKey);
                debitOrderTypes.Add(item.IsAnnualPremium ? "ANNUAL" : "MONTHLY");
            }

            AnalyticsEventData.Add("policy_number", string.Join(",", policyNumbers));
            AnalyticsEventData.Add("debit_order_type", string.Join(",", debitOrderTypes));
            AnalyticsEventData.Add("reference", string.Join(",", references));
        }
        /// <summary>
        /// Applies the same suffix rule as Next to every item, so keys "X*P1" and "Y*P2" give
        /// "P1,P2". It is skipped when the list is null.
        /// </summary>
        public void SetProductsForAnalytics()
        {
            if (PremiumCollectionItems != null)
            {
                var products = string.Join(",", PremiumCollectionItems.Select(x => x.PolicyProductKey.Substring(x.PolicyProductKey.LastIndexOf('*') + 1)));
                if (AnalyticsEventData.ContainsKey("product"))
                {
                    AnalyticsEventData["product"] = products;
                }
                else
                {
                    AnalyticsEventData.Add("product", products);
                }
            }
        }

        /// <summary>
        /// Only an arrival that carries "change_another_dod" rebuilds the list and tracks a view
        /// event. Arrivals without that key leave everything as it is.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("change_another_dod"))
            {
                // The indexer adds the key or overwrites it, unlike the Add calls in
                // GenerateAnalytics.
                AnalyticsEventData["sub_route"] = "change_dod_success_screen";

                SetCollection(parameters, "change_dod_success_screen");

                _analyticsService.TrackEvent("change_dod_select_product_view", AnalyticsEventData);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Does nothing unless the parameters hold a "PremiumCollectionItems" list; without it, the
        /// current items and analytics stay untouched.
        /// </summary>
        public void SetCollection(INavigationParameters parameters, string previousPage)
        {
            if (parameters.ContainsKey(nameof(PremiumCollectionItems)))
            {
                // Flattens every group's PremiumItems into one list of new item view models, in
                // group order; groups of 2 and 3 premiums give 5 rows. Because these are new
                // objects, toggling them here does not change the incoming ones.
                var products = parameters.GetValue<List<PremiumRichCollectionControlViewModel>>(nameof(PremiumCollectionItems))
                    .SelectMany(items => items.PremiumItems, (items, prem) => new ProductContainerItemViewModel(_popupNavigation)
                    {
                        IsSelectable = prem.IsSelectable,
                        Toggled = prem.Toggled,
                        OTNumber = prem.OTNumber,
                        ProductName = prem.ProductName,
                        DebitDate = prem.DebitDate,
                        Premium = prem.Premium,
                        PolicyProductKey = prem.PolicyProductKey,
                        IsAnnualPremium = prem.IsAnnualPremium,
                        IsToggleEnabled = prem.IsToggleEnabled

                    }).ToList();

                PremiumCollectionItems = new ObservableCollection<ProductContainerItemViewModel>(products);
                // The order matters: stale keys are removed first so the Add calls in
                // GenerateAnalytics don't hit existing keys, and then "product" is set from the
                // new list.
                ClearOldAnalytics();
                GenerateAnalytics();
                SetProductsForAnalytics();
                ClearPropertyError(nameof(SelectedProduct));
            }
        }
        /// <summary>
        /// Removes the per-product keys and "date_option". The later helpers put back every key
        /// except "date_option", so that key stays absent after a rebuild.
        /// </summary>
        public void ClearOldAnalytics()
        {
            if (AnalyticsEventData.ContainsKey("date_option"))
            {
                AnalyticsEventData.Remove("date_option");
            }

            if (AnalyticsEventData.ContainsKey("reference"))
            {
                AnalyticsEventData.Remove("reference");
            }
            if (AnalyticsEventData.ContainsKey("product"))
            {
                AnalyticsEventData.Remove("product");
            }
            if (AnalyticsEventData.ContainsKey("debit_order_type"))
            {
                AnalyticsEventData.Remove("debit_order_type");
            }
            if (AnalyticsEventData.ContainsKey("policy_number"))
            {
                AnalyticsEventData.Remove("policy_number");
            }
        }

    }
}
