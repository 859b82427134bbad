/*
 * Shows the details of one building risk on a policy. The view model holds a single
 * BuildingInformation object and exposes its fields as read-only, display-ready properties, with
 * currency values formatted per policy. InitialiseData fetches that object by PolicyNumber and
 * RiskKey, and assigning it through the Information setter makes bound views re-read every derived
 * property. Requesting a change logs an analytics event naming this view before handing over to
 * the base flow.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms.Internals;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class BuildingDetailsViewModel : BaseRiskDetailsViewModel
    {
        /// <summary>
        /// Kept separately from the base class so RequestAChange can log its own event.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;
        private BuildingInformation _information = new BuildingInformation();

        public BuildingDetailsViewModel(
            IAnalyticsService analyticsService,
            PolicyService policyService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator,
            IRiskInformationService riskInformationService) : base(eventAggregator,
            popupNavigation,
            navigationService, 
            analyticsService,
            policyService,
            riskInformationService)
        {
            _analyticsService = analyticsService;

            // Assigned through the setter rather than only relying on the field initialiser, so
            // the derived getters never read a null object before data loads.
            Information = new BuildingInformation();
        }

        public BuildingInformation Information
        {
            get => _information;
            set
            {
                // The raises below run even when SetProperty finds the value unchanged.
                SetProperty(ref _information, value);

                // The derived properties have no backing fields, so bindings refresh only when
                // named here; a new derived property needs its own line.
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(BusinessPremises));
                RaisePropertyChanged(nameof(RoofConstruction));
                RaisePropertyChanged(nameof(WallConstruction));
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(TotalSumInsured));
                RaisePropertyChanged(nameof(BuildingType));
                RaisePropertyChanged(nameof(SwimmingPool));
                RaisePropertyChanged(nameof(NoOfGeysers));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(Occupancy));
                RaisePropertyChanged(nameof(AreaType));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(Lapa));
            }
        }

        protected override async Task InitialiseData()
        {
            // Goes through the setter so the fetched data reaches the bound view.
            Information = await _riskInformationService.GetBuildingInformation(PolicyNumber, RiskKey);
        }

        public string RiskDescription => Information.RiskDescription;
        /// <summary>
        /// The payment frequency text is appended after the formatted amount.
        /// </summary>
        public string TotalRiskPremium => Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;
        /// <summary>
        /// Parts are joined with single spaces, so an empty title leaves a leading space.
        /// </summary>
        public string Owner => $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";
        public string BusinessPremises => Information.BusinessPremises;
        public string TotalSumInsured => Information.TotalSumInsured.ToFormattedCurrency(PolicyNumber);
        public string BasicExcess => Information.BasicExcess.ToFormattedCurrency(PolicyNumber);
        public string BuildingType => Information.BuildingType;
        public string Occupancy => Information.Occupancy;
        public string AreaType => Information.AreaType;
        public string SwimmingPool => Information.SwimmingPool;
        public string RoofConstruction => Information.RoofConstruction;
        public string WallConstruction => Information.WallConstruction;
        public int NoOfGeysers => Information.NoOfGeysers;
        public string Lapa => Information.Lapa;

        protected override async Task RequestAChange()
        {
            // Logged before the base flow runs, so the event is recorded even if that flow fails.
            _analyticsService.TrackEvent("Open Request A Change", new Dictionary<string, object>
            {
                {"Source", "Building Details View"}
            });

            await base.RequestAChange();
        }
    }
}
