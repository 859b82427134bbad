/*
 * Backs a screen where a client picks a new debit order day for one premium. InitializeAsync reads
 * the analytics data, premium and bank info from the navigation parameters, fetches the optimal
 * debit day through GetOptimalDates, works out which date options are offered, and logs a view
 * event. The SetToggled command switches between taking the optimal date and choosing on a
 * calendar. Next validates the choice, logs the option used and navigates to the confirmation view
 * with the bank info, premium, chosen date and analytics data. Next writes into
 * AnalyticsEventData, so InitializeAsync must have set it first.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Xamarin.Forms;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder;
using CaltaZo.Mobile.Controls.Banking;
using System.Linq;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using Unity;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    public class SelectDebitOrderViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDebitOrderService _debitOrderService;
        private readonly IPopupNavigation _popupNavigation;
        /// <summary>
        /// Holds a fresh copy built in GetOptimalDates, not the instance passed in the parameters.
        /// </summary>
        private ProductContainerItemViewModel _premiumItem;
        private Dictionary<string,object> _analyticsEventData;
        private string _currentDebitOrder;
        private string _suggestDate;
        private string _currentOptimalDate;
        private string _selectedOptimalDate;
        private bool _toggledOptimalDate;
        /// <summary>
        /// Starts true and is switched off only in GetOptimalDates, when there is no current debit
        /// date or the optimal day is "0".
        /// </summary>
        private bool _showSuggestedDate = true;
        private bool _toggledEnableCalender;
        private GetBankInfoItem _selectedBankInfoItem;
        private bool _selectedOptimalDateContainerVisible;
        private string _selectedDateError;

        public Dictionary<string,object> AnalyticsEventData
        {
            get => _analyticsEventData;
            set => SetProperty(ref _analyticsEventData, value);
        }
        
        public ProductContainerItemViewModel PremiumItem
        {
            get => _premiumItem;
            set => SetProperty(ref _premiumItem, value);
        }
        
        public string CurrentDebitOrder 
        {
            get => _currentDebitOrder;
            set => SetProperty(ref _currentDebitOrder, value);
        }
        
        public string SuggestDate 
        {
            get => _suggestDate;
            set => SetProperty(ref _suggestDate, value);
        }
        
        public string CurrentOptimalDate 
        {
            get => _currentOptimalDate;
            set => SetProperty(ref _currentOptimalDate, value);
        }
        
        /// <summary>
        /// Next calls ValidateVmProperties, which first rejects a value equal to CurrentDebitOrder
        /// and then runs the base property validation.
        /// </summary>
        [Required(ErrorMessage = "Please select date")]
        public string SelectedOptimalDate
        {
            get => _selectedOptimalDate;
            set => SetProperty(ref _selectedOptimalDate, value);
        }

        public bool ToggledOptimalDate
        {
            get => _toggledOptimalDate;
            set => SetProperty(ref _toggledOptimalDate, value);
        }

        public bool ShowSuggestedDate
        {
            get => _showSuggestedDate;
            set => SetProperty(ref _showSuggestedDate, value);
        }
       
        public bool ToggledEnableCalender
        {
            get => _toggledEnableCalender;
            set => SetProperty(ref _toggledEnableCalender, value);
        }
        
        public GetBankInfoItem SelectedBankInfoItem
        {
            get => _selectedBankInfoItem;
            set => SetProperty(ref _selectedBankInfoItem, value);
        }

        public bool SelectedOptimalDateContainerVisible
        {
            get => _selectedOptimalDateContainerVisible;
            set => SetProperty(ref _selectedOptimalDateContainerVisible, value);
        }

        public string SelectedDateError
        {
            get => _selectedDateError;
            set => SetProperty(ref _selectedDateError, value);
        }

        /// <summary>
        /// Each read of these properties builds a new Command that wraps the async method.
        /// </summary>
        public Command NextCommand => new Command(async (x) => await Next());
        public Command CancelCommand => new Command(async (x) => await Cancel());
        /// <summary>
        /// The command parameter is the name of the option to switch on, handled in
        /// SetToggledStatus.
        /// </summary>
        public Command<string> SetToggled => new Command<string>(SetToggledStatus);

        public SelectDebitOrderViewModel(IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, IDebitOrderService debitOrderService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _debitOrderService = debitOrderService;
            _popupNavigation = popupNavigation;
            
        }

        /// <summary>
        /// Clears both toggles before setting one, so at most one is on. Any string other than the
        /// two names leaves both off. Choosing the optimal date copies CurrentOptimalDate into
        /// SelectedOptimalDate and shows its container. Choosing the calendar keeps whatever
        /// SelectedOptimalDate already holds. Any earlier validation error is cleared either way.
        /// </summary>
        public void SetToggledStatus(string toggle)
        {
            ToggledOptimalDate = false;
            ToggledEnableCalender = false;
            switch(toggle)
            {
                case "ToggledOptimalDate":
                    ToggledOptimalDate = true;
                    SelectedOptimalDate = CurrentOptimalDate;
                    SelectedOptimalDateContainerVisible = true;
                  
                    break;
                case "ToggledEnableCalender":
                    ToggledEnableCalender = true;
                   
                    break;
            }
            ClearPropertyError(nameof(SelectedOptimalDate));
        }

        public async Task Next()
        {
            if(!ValidateVmProperties())
            {
                return;
            }
            ClearPropertyError(nameof(SelectedOptimalDate));
            
            // Replaces the comma-joined list of offered options, stored at initialisation, with
            // the single option actually used.
            if(ToggledOptimalDate)
            {
                AnalyticsEventData["date_option"] = "optimal_date";
            }
            else
            {
                AnalyticsEventData["date_option"] = "choose_different_date";
            }
            _analyticsService.TrackEvent("choose_new_date_continue", AnalyticsEventData);
            // These keys are the contract with the confirmation view, which reads the values back
            // by the same names.
            await _navigationService.NavigateAsync<ChangeDebitOrderConfirmationView>(new NavigationParameters
            {
                { "BankInfo", SelectedBankInfoItem },
                { "Premium", PremiumItem },
                { "SelectedOptimalDate", SelectedOptimalDate },
                { "AnalyticsEventData", AnalyticsEventData },
            });
        }

        /// <summary>
        /// Goes back without changing anything, so any date chosen here is dropped.
        /// </summary>
        public async Task Cancel()
        {
            await _navigationService.GoBackAsync();
        }
        
        /// <summary>
        /// Loading is shown before the service call and hidden in the finally block, so the overlay
        /// goes away on success and on failure.
        /// </summary>
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                await ShowLoading("Getting optimal debit day...");
                AnalyticsEventData = parameters.GetValue<Dictionary<string, object>>("AnalyticsEventData");

                if (parameters.ContainsKey("Premium"))
                {
                    // Without a "Premium" parameter no optimal date is fetched, so
                    // CurrentOptimalDate, SuggestDate and CurrentDebitOrder stay unset.
                    await GetOptimalDates(parameters.GetValue<ProductContainerItemViewModel>("Premium"));
                }

                if (parameters.ContainsKey("BankInfo"))
                {
                    SelectedBankInfoItem = parameters.GetValue<GetBankInfoItem>("BankInfo");
                }

                // The options logged depend on the toggles GetOptimalDates may have set. With no
                // optimal day, ToggledEnableCalender is true and the list is
                // "choose_different_date". With both toggles off, it is
                // "choose_different_date,optimal_date".
                List<string> dateOptions = new List<string>();

                if (ToggledOptimalDate)
                {
                    dateOptions.Add("optimal_date");
                }
                else if (ToggledEnableCalender)
                {
                    dateOptions.Add("choose_different_date");
                }
                else if (!ToggledEnableCalender && !ToggledOptimalDate)
                {
                    dateOptions.Add("choose_different_date");
                    dateOptions.Add("optimal_date");
                }

                // Overwrites an existing entry rather than calling Add on it, because Add would
                // throw on a key already present in the dictionary passed in.
                if (AnalyticsEventData.ContainsKey("date_option"))
                {
                    AnalyticsEventData["date_option"] = string.Join(",", dateOptions);
                }
                else
                {
                    AnalyticsEventData.Add("date_option", string.Join(",", dateOptions));
                }
                _analyticsService.TrackEvent("choose_new_date_view", AnalyticsEventData);
            }
            catch (Exception ex)
            {
                // Any failure during setup, including one from reading parameters or tracking, is
                // reported through ShowErrorAsync instead of being thrown to the caller.
                await _navigationService.ShowErrorAsync(ex);
            }
            finally
            {
                await HideLoading();
            }
        }
       
        /// <summary>
        /// Copies the incoming premium field by field into a new item built with this view model's
        /// popup navigation, then asks the service for the optimal day of that policy product.
        /// </summary>
        public async Task GetOptimalDates(ProductContainerItemViewModel productContainerItemViewModel)
        {
            try
            {
                PremiumItem = new ProductContainerItemViewModel(_popupNavigation)
                {
                    IsSelectable = productContainerItemViewModel.IsSelectable,
                    Toggled = productContainerItemViewModel.Toggled,
                    OTNumber = productContainerItemViewModel.OTNumber,
                    ProductName = productContainerItemViewModel.ProductName,
                    DebitDate = productContainerItemViewModel.DebitDate,
                    Premium = productContainerItemViewModel.Premium,
                    PolicyProductKey = productContainerItemViewModel.PolicyProductKey,
                    IsAnnualPremium = productContainerItemViewModel.IsAnnualPremium,
                    IsToggleEnabled = productContainerItemViewModel.IsToggleEnabled
                };

                // Keeps the text after the last '*'. For example, "A*B*123" gives "123". If there
                // is no '*', LastIndexOf returns -1, so Substring(0) keeps the whole key.
                var key = PremiumItem.PolicyProductKey.Substring(PremiumItem.PolicyProductKey.LastIndexOf('*') + 1);
                
                var optimalDateResponse = await _debitOrderService.GetOptimalDate(PremiumItem.OTNumber, key);
                // A blank current debit date or an optimal day of "0" leaves only the calendar
                // route and hides the suggested date.
                if (string.IsNullOrWhiteSpace(PremiumItem.DebitDate) || optimalDateResponse.OptimalDebitDay == "0")
                {
                    ToggledOptimalDate = false;
                    ToggledEnableCalender = true;
                    ShowSuggestedDate = false;
                }
                // CurrentDebitOrder and CurrentOptimalDate go through the same
                // OrdinalNumbersRemover conversion. So the value SetToggledStatus copies into
                // SelectedOptimalDate has the same form as the one ValidateVmProperties compares
                // it against.
                CurrentDebitOrder = (StringFormattingHelpers.OrdinalNumbersRemover(PremiumItem.DebitDate)).ToString();
                // Convert.ToInt32 throws on a non-numeric day. The catch below then shows the
                // error, and CurrentOptimalDate is left unset.
                SuggestDate = StringFormattingHelpers.GetNextCollectionDate(Convert.ToInt32(optimalDateResponse.OptimalDebitDay)) +  " of every month";
                CurrentOptimalDate = (StringFormattingHelpers.OrdinalNumbersRemover(optimalDateResponse.OptimalDebitDay)).ToString();
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex);
            }
        }

        /// <summary>
        /// Resets any earlier message before checking, so a stale error never outlives a corrected
        /// choice.
        /// </summary>
        private bool ValidateVmProperties()
        {
            SelectedDateError = null;
            ClearPropertyError(nameof(SelectedOptimalDate));

            // For example, a current debit order of "15" and a selected "15" set the message and
            // return false, so Next does not navigate.
            if (SelectedOptimalDate == CurrentDebitOrder)
            {
                SelectedDateError = "New debit order date can't be the same as current debit order date";
                return false;
            }

            // Runs only after the same-date check passes and returns the base class's result for
            // the remaining property rules.
            return ValidateProperties();

        }
    }
}
