/*
 * Displays the details of one contents risk on a policy, with the shared loading and navigation
 * flow inherited from BaseRiskDetailsViewModel. The InitialiseData override fetches a
 * ContentInformation record by PolicyNumber and RiskKey and assigns it to Information. Every
 * display property is computed from that record on each read, so the Information setter is what
 * refreshes the bound view. Analytics events are sent when the page initialises and when a change
 * request is opened.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class ContentDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Starts as an empty record so the computed getters have an object to read before data is
        /// loaded.
        /// </summary>
        private ContentInformation _information = new ContentInformation();

        public ContentDetailsViewModel(IAnalyticsService analyticsService, PolicyService policyService, INavigationService navigationService, IPopupNavigation popupNavigation, IEventAggregator eventAggregator, IRiskInformationService riskInformationService)
            : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _analyticsService = analyticsService;

            Information = new ContentInformation();
        }

        public ContentInformation Information
        {
            get => _information;
            set
            {
                // Each property below reads Information rather than storing its own value, so a
                // new derived property must also be raised here or the view will not refresh it.
                SetProperty(ref _information, value);
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(BusinessPremises));
                RaisePropertyChanged(nameof(TotalSumInsured));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(Occupancy));
                RaisePropertyChanged(nameof(AreaType));
                RaisePropertyChanged(nameof(SecurityDevices));
            }
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // The view event is sent before base initialisation is awaited.
            _analyticsService.TrackContentViewEvent("Content Details View", "Risks");
            await base.InitializeAsync(parameters);
        }       

        protected override async Task InitialiseData()
        {
            // Assigning the whole record goes through the setter, which raises every dependent
            // property at once.
            Information = await _riskInformationService.GetContentInformation(PolicyNumber, RiskKey);
        }

        public string RiskDescription => Information.RiskDescription;
        /// <summary>
        /// The frequency text is appended directly after the two-decimal amount, with no separator
        /// added here.
        /// </summary>
        public string TotalRiskPremium => Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber, 2) + PaymentFrequency;
        /// <summary>
        /// Null name parts interpolate as empty strings, which leaves extra spaces rather than
        /// failing.
        /// </summary>
        public string Owner => $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";
        public string BusinessPremises => Information.BusinessPremises;
        public string TotalSumInsured => Information.TotalSumInsured.ToFormattedCurrency(PolicyNumber, 2);
        public string BasicExcess => Information.BasicExcess.ToFormattedCurrency(PolicyNumber, 2);
        public string Occupancy => Information.Occupancy;
        public string AreaType => Information.AreaType;
        public List<string> SecurityDevices
        {
            get
            {
                var securityDevices = new List<string>();

                if (Information.SecurityDevices != null)
                {
                    securityDevices.AddRange(Information.SecurityDevices.Select(m => m.Description));
                }
                else
                {
                    securityDevices.Add("None");
                }

                return securityDevices;
            }
        }

        protected override async Task RequestAChange()
        {
            // Records the source screen before delegating to the shared change-request flow.
            _analyticsService.TrackEvent("Open Request a change", new Dictionary<string, object> { { "Source", "Content Details View" } });
            await base.RequestAChange();
        }
    }
}
