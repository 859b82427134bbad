/*
 * Drives the confirmation screen shown after a debit order change. InitializeAsync copies the bank
 * details, premium item, chosen date and upcoming payments from the navigation parameters through
 * SetValues, then stores the analytics dictionary and logs the view. Two commands lead away.
 * DoneCommand opens the feedback screen and gives it a callback that walks back up the navigation
 * stack with a banking refresh flag. ChangeDebitOrderDateCommand reloads premium items for the
 * same bank and returns to an earlier screen to change another date. Both commands reuse the
 * shared AnalyticsEventData dictionary set during initialization.
 */
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using CaltaZo.Mobile.Framework;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    public class ChangeDebitOrderSuccessViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBankingDetailsService _bankingDetailsService;

        private List<NextPetPolicyPaymentResponse> _upcomingCollection;
        private Dictionary<string, object> _analyticsEventData;
        private GetBankInfoItem _bankInfo;
        private ProductContainerItemViewModel _premiumItem;
        private string _selectedOptimalDate;
        private string _nextPaymentDate;

        public Dictionary<string, object> AnalyticsEventData
        {
            get { return _analyticsEventData; }
            set { SetProperty(ref _analyticsEventData, value); }
        }
        
        public List<NextPetPolicyPaymentResponse> UpcomingCollection
        {
            get { return _upcomingCollection; }
            set { SetProperty(ref _upcomingCollection, value); }
        }

        public GetBankInfoItem BankInfo
        {
            get { return _bankInfo; }
            set { SetProperty(ref _bankInfo, value); }
        }

        public ProductContainerItemViewModel PremiumItem
        {
            get { return _premiumItem; }
            set { SetProperty(ref _premiumItem, value); }
        }

        public string SelectedOptimalDate
        {
            get { return _selectedOptimalDate; }
            set { SetProperty(ref _selectedOptimalDate, value); }
        }

        public string NextPaymentDate
        {
            get { return _nextPaymentDate; }
            set { SetProperty(ref _nextPaymentDate, value); }
        }

        /// <summary>
        /// A fresh Command is built on every read of this property, and each one awaits Done inside
        /// its lambda.
        /// </summary>
        public Command DoneCommand
        {
            get
            {
                return new Command(async x => await Done());
            }
        }

        public Command ChangeDebitOrderDateCommand
        {
            get
            {
                return new Command(async x => await ChangeDebitOrderDate());
            }
        }

        public ChangeDebitOrderSuccessViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IBankingDetailsService bankingDetailsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _bankingDetailsService = bankingDetailsService;
            _analyticsService = analyticsService;
        }

        public async Task Done()
        {
            // The event is tracked before navigation starts, so it is logged even if opening the
            // feedback screen fails.
            _analyticsService.TrackEvent("change_dod_success_screen_done", AnalyticsEventData);
            // FeedbackView receives the callback and decides when to run it, passing in its own
            // navigation service.
            await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
            {
               { "FeatureType", FeedbackFeatureType.ChangeDebitOrder},
               {"OnContinue", new Func<INavigationService, Task>(async navService =>
                   {
                       // Each ".." segment pops one page relative to the feedback page, so eight
                       // levels are unwound. The page reached gets "refreshBanking" set to true.
                       await navService.NavigateAsync("../../../../../../../..", new NavigationParameters
                       {
                            { "refreshBanking", true }
                       });
                   }
                   )
               }}, false, false);
        }

        public async Task ChangeDebitOrderDate()
        {
            try
            {
                // The loading indicator goes up before the product fetch, and the finally block
                // hides it whether navigation succeeds or fails.
                await ShowLoading("Getting products");

                var products = await _bankingDetailsService.PopulatePremiumItemsFromSelectedBankInfo(BankInfo);

                // This writes into the shared dictionary, so the next event and the dictionary
                // passed onward both carry "sub_route". If the dictionary is null, the indexer
                // throws and the catch shows the error instead.
                AnalyticsEventData["sub_route"] = "change_dod_success_screen";
                _analyticsService.TrackEvent("change_another_dod", AnalyticsEventData);
                
                // This path goes back five levels, fewer than Done's eight, to an earlier step in
                // the flow. The "change_another_dod" flag marks that the user arrived from this
                // screen.
                await _navigationService.NavigateAsync("../../../../..", new NavigationParameters
                    {
                        { "PremiumCollectionItems", products },
                        { "BankInfo", BankInfo },
                        { "change_another_dod", true },
                        { "AnalyticsEventData", AnalyticsEventData }
                    }
                );
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex);
            }
            finally
            {
                await HideLoading();
            }
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // Without "BankInfo", SetValues is skipped and every display property stays null.
            if (parameters.ContainsKey("BankInfo"))
            {
                await SetValues(parameters);
            }

            AnalyticsEventData = parameters.GetValue<Dictionary<string, object>>("AnalyticsEventData");
            _analyticsService.TrackEvent("change_dod_success_view", AnalyticsEventData);
        }

        public async Task SetValues(INavigationParameters parameters)
        {
            try
            {
                BankInfo = parameters.GetValue<GetBankInfoItem>("BankInfo");
                PremiumItem = parameters.GetValue<ProductContainerItemViewModel>("Premium");
                SelectedOptimalDate = parameters.GetValue<string>("SelectedOptimalDate");
                UpcomingCollection = parameters.GetValue<List<NextPetPolicyPaymentResponse>>("UpcomingCollection");
                // This changes the amount on the objects in the received list. For example,
                // "250.00" becomes "250.00pm", and calling SetValues again would append a second
                // suffix.
                UpcomingCollection.ForEach(x => x.Amount = $"{x.Amount}pm");

                // The heading is set only when an OT number exists. With OTNumber 3, it reads
                // "Your next [3] payments:", brackets included.
                if (PremiumItem != null && PremiumItem.OTNumber != null)
                {
                    NextPaymentDate = $"Your next [{PremiumItem.OTNumber}] payments:";
                }
            }
            catch (Exception ex)
            {
                // The error is shown rather than rethrown, so InitializeAsync still goes on to
                // read analytics data and log the view. Properties assigned before the failure
                // keep their values.
                await _navigationService.ShowErrorAsync(ex);
            }
        }
    }
}
