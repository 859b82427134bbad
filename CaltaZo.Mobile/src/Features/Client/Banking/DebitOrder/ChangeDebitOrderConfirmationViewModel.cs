/*
 * Confirms a change of debit order collection day for one premium. InitializeAsync reads the
 * premium, bank details, chosen day and analytics data from the navigation parameters, and
 * SetValues turns the chosen day number into display text. Next builds an update request from
 * those values, the policy's schedule document and the user's name, and submits it. After a result
 * comes back, it fetches upcoming collections and opens the success view with them. Exceptions
 * show an error dialog that pops the page, and the loading indicator is hidden in a finally block.
 */
using Ardalis.GuardClauses;

using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;

using Rg.Plugins.Popup.Contracts;

using Serilog;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework;

using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    public class ChangeDebitOrderConfirmationViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;

        private readonly IAnalyticsService _analyticsService;

        private readonly PolicyService _policyService;
        private readonly IDebitOrderService _debitOrderService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;

        public ChangeDebitOrderConfirmationViewModel(PolicyService policyService, IAnalyticsService analyticsService,
            INavigationService navigationService, IPopupNavigation popupNavigation,
            IDebitOrderService debitOrderService,
            UserService userService, ILocalAppSettings localAppSettings) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _policyService = policyService;
            _debitOrderService = debitOrderService;
            _userService = userService;
            _localAppSettings = localAppSettings;
        }

        /// <summary>
        /// Comes in through navigation. Next adds a "reference" entry to it before tracking the
        /// event, so it must be set before Next runs, and the same dictionary is passed on to the
        /// success view.
        /// </summary>
        private Dictionary<string, object> _analyticsEventData;
        public Dictionary<string, object> AnalyticsEventData
        {
            get => _analyticsEventData;
            set => SetProperty(ref (_analyticsEventData), value);
        }


        private ProductContainerItemViewModel _premiumItem;
        public ProductContainerItemViewModel PremiumItem
        {
            get { return _premiumItem; }
            set { SetProperty(ref _premiumItem, value); }
        }

        /// <summary>
        /// Display text for the collection day, with an " of ..." suffix for annual premiums. Next
        /// passes it through OrdinalNumbersRemover to get the CollectionDay it sends.
        /// </summary>
        private string _selectedOptimalDate;
        public string SelectedOptimalDate
        {
            get { return _selectedOptimalDate; }
            set { SetProperty(ref _selectedOptimalDate, value); }
        }

        private GetBankInfoItem _selectedBankInfoItem;
        public GetBankInfoItem SelectedBankInfoItem
        {
            get { return _selectedBankInfoItem; }
            set { SetProperty(ref (_selectedBankInfoItem), value); }
        }

        /// <summary>
        /// A new Command is built on each read of the property.
        /// </summary>
        public Command NextCommand => new Command(async x =>
        {
            await Next();
        });

        public Command CancelCommand => new Command(async x =>
        {
            await Cancel();
        });

        public async Task Next()
        {
            try
            {
                await ShowLoading("Updating debit order date");

                // The first document with category "Schedule" supplies AllowedDocuments. If there
                // is none, the else branch shows an error instead of sending anything.
                var schedule = _policyService.PolicyInformation.Documents.FirstOrDefault(x => x.DocumentCategory.Equals("Schedule"));
                var name = string.Empty;

                // The name is sent only when both first name and surname are non-blank. Otherwise
                // the request carries an empty string.
                if (!string.IsNullOrWhiteSpace(_userService.FirstName) && !string.IsNullOrWhiteSpace(_userService.Surname))
                {
                    name = $"{_userService.FirstName} {_userService.Surname}";
                }

                if (schedule != null)
                {
                    // Only the bank item's products whose PolicyProductKey matches the premium
                    // being changed are included in the update.
                    var productList = SelectedBankInfoItem.ProductInfo.Where(x => x.PolicyProductKey == PremiumItem.PolicyProductKey).ToList();

                    var updateRequest = new UpdateBankingDetailRequest
                    {
                        Email = _localAppSettings.EmailAddress,
                        BankCode = SelectedBankInfoItem.BankCode,
                        ProductList = productList,
                        CollectionDay = SelectedOptimalDate.OrdinalNumbersRemover(),
                        Name = name,
                        AllowedDocuments = schedule.Products
                    };

                    var updateDebitOrderDateResult = await _debitOrderService.UpdateDebitOrderDate(updateRequest);

                    // A null result ends the method with no navigation and no error dialog; only
                    // the finally block's HideLoading runs.
                    if (updateDebitOrderDateResult != null)
                    {

                        AnalyticsEventData["reference"] = updateDebitOrderDateResult.CustBankKey;
                        _analyticsService.TrackEvent("confirm_new_dod_submit", AnalyticsEventData);

                        // Upcoming collections are requested from the current time for the
                        // premium's OTNumber, so the success view can show the next payments.
                        var request = new UpcomingDebitOrdersRequests()
                        {
                            StartDate = DateTime.Now,
                            RiskKey = PremiumItem.OTNumber
                        };

                        var response = await _debitOrderService.GetUpcomingDebitOrders(request);

                        await _navigationService.NavigateAsync<ChangeDebitOrderSuccessView>(new NavigationParameters
                        {
                            {"BankInfo", SelectedBankInfoItem},
                            {"Premium", PremiumItem},
                            {"SelectedOptimalDate", SelectedOptimalDate },
                            {"UpcomingCollection", response.NextPolicyPayments },
                            {"AnalyticsEventData", AnalyticsEventData }
                        }, false, false);

                    }
                }
                else
                {
                    await _navigationService.ShowErrorAsync("Debit Order", "Error", "No contact details found for change debit order date.", PageBehaviour.Pop);
                    Log.Error("Unable to fetch Customers");
                }

            }
            catch(Exception e)
            {
                // Every failure in the update, the lookup or the navigation reaches this one
                // generic message, and the page is popped.
                await _navigationService.ShowErrorAsync("Debit Order", "Error", "Could not update banking details please try again later.", PageBehaviour.Pop);
                Log.Error(e, "Error updating banking details.");
            }
            finally
            {
                await HideLoading();
            }
        }

        public async Task Cancel()
        {
            await _navigationService.GoBackAsync();

        }

        /// <summary>
        /// Premium is handled before BankInfo, so SetValues runs first. If SetValues fails, its
        /// error dialog is shown but the bank info and analytics data are still read.
        /// </summary>
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Premium"))
            {
                await SetValues(parameters);
            }

            if (parameters.ContainsKey("BankInfo"))
            {
                SelectedBankInfoItem = parameters.GetValue<GetBankInfoItem>("BankInfo");
            }

            AnalyticsEventData = parameters.GetValue<Dictionary<string, object>>("AnalyticsEventData");
        }

        public async Task SetValues(INavigationParameters parameters)
        {
            try
            {
                PremiumItem = parameters.GetValue<ProductContainerItemViewModel>("Premium");
                // The parameter arrives as a string such as "15". It is converted to an int before
                // GetNextCollectionDate, and a non-numeric value throws into the catch below.
                this.SelectedOptimalDate = Convert.ToInt32(parameters.GetValue<string>("SelectedOptimalDate")).GetNextCollectionDate();
                if (PremiumItem.IsAnnualPremium)
                {
                    // Takes the text after the first "of" in DebitDate. For "1st of March" the
                    // split gives ["1st ", " March"], and " March" is appended after " of". If
                    // DebitDate has no "of", index 1 throws and the catch handles it.
                    SelectedOptimalDate = $"{SelectedOptimalDate} of {PremiumItem.DebitDate.Split(new string[] { @"of" }, StringSplitOptions.None)[1]}";
                }

            }
            catch (Exception ex)
            {
                // Any failure while reading the parameters shows the exception's error and pops
                // the page.
                await _navigationService.ShowErrorAsync(ex, "Error", null, null, PageBehaviour.Pop);
            }
        }
    }
}
