/*
 * Backs a screen that shows the details of one insured watercraft. It records a content-view
 * analytics event and then runs the base initialisation. InitialiseData fetches
 * WatercraftInformation for the current PolicyNumber and RiskKey and assigns it to Information.
 * The display properties are derived from that object, so replacing it raises change notifications
 * for all of them. Requesting a change logs its own analytics event before handing off to the base
 * behaviour.
 */
using CaltaZo.Mobile.Services.Analytics;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Policy;
using System.Collections.Generic;
using System;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class WatercraftDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Starts as an empty instance so the derived getters can be read before any data arrives
        /// without dereferencing null.
        /// </summary>
        private WatercraftInformation _information = new WatercraftInformation();

        public WatercraftDetailsViewModel(IAnalyticsService analyticsService, 
            PolicyService policyService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator,
            IRiskInformationService riskInformationService) : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _analyticsService = analyticsService;
        }

        public WatercraftInformation Information
        {
            get => _information;
            set
            {
                // The derived properties below have no setters and raise nothing themselves, so
                // each is notified here by name; a new display property must be added to this list
                // or bound views will show stale values.
                SetProperty(ref _information, value);
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(RegistrationNumber));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(CoverType));
                RaisePropertyChanged(nameof(WaterCraftValue));
                RaisePropertyChanged(nameof(OutboardValue));
                RaisePropertyChanged(nameof(AccessoriesValue));
                RaisePropertyChanged(nameof(TotalSumInsured));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(NightTimeStreet));
                RaisePropertyChanged(nameof(NightTimeSuburb));
            }
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // Tracked before awaiting the base, so the view is counted even if loading later
            // throws.
            _analyticsService.TrackContentViewEvent("Watercraft Details View", "Risks");
            await base.InitializeAsync(parameters);
        }

        protected override async Task InitialiseData()
        {
            // Relies on PolicyNumber and RiskKey from the base class already holding the selected
            // risk.
            Information = await _riskInformationService.GetWatercraftInformation(PolicyNumber, RiskKey);
        }

        public string RiskDescription => Information.RiskDescription;
        public string RegistrationNumber => Information.RegistrationNumber;
        /// <summary>
        /// The payment frequency text is appended directly after the formatted amount, with no
        /// separator added here.
        /// </summary>
        public string TotalRiskPremium => Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;
        /// <summary>
        /// Parts are joined with single spaces, so an empty title leaves a leading space.
        /// </summary>
        public string Owner => $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";
        public string CoverType => Information.CoverType;
        /// <summary>
        /// Each amount is formatted with the policy number passed in, so the same figure can render
        /// differently per policy.
        /// </summary>
        public string WaterCraftValue => Information.WaterCraftValue.ToFormattedCurrency(PolicyNumber);
        public string OutboardValue => Information.OutboardValue.ToFormattedCurrency(PolicyNumber);
        public string AccessoriesValue => Information.AccessoriesValue.ToFormattedCurrency(PolicyNumber);
        public string TotalSumInsured => Information.TotalSumInsured.ToFormattedCurrency(PolicyNumber);
        public string BasicExcess => Information.BasicExcess.ToFormattedCurrency(PolicyNumber);
        public string NightTimeStreet => Information.NightTimeStreet;
        public string NightTimeSuburb => Information.NightTimeSuburb;
        protected override async Task RequestAChange()
        {
            // The Source entry tells this screen's change requests apart from those of other risk
            // detail views.
            _analyticsService.TrackEvent("Open Request a Change",
              new Dictionary<string, object>
              {
                    {"Source", "Watercraft Details View"}
              });

            await base.RequestAChange();
        }
    }
}
