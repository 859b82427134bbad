/*
 * Holds one OUTthere policy for a details screen and exposes display-ready text derived from it.
 * The constructor installs a placeholder policy so the derived getters have an object to read
 * before any load. The InitialiseData override fetches the policy for PolicyNumber and assigns it
 * to Information, whose setter notifies every derived property.
 */
using System;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class OUTthereDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly OUTtherePolicyService _outTherePolicyService;

        private OUTtherePolicy _information;

        public OUTthereDetailsViewModel(
            OUTtherePolicyService outTherePolicyService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IAnalyticsService analyticsService,
            IEventAggregator eventAggregator,
            PolicyService policyService,
            IRiskInformationService riskInformationService)
            : base(
                  eventAggregator,
                  popupNavigation,
                  navigationService,
                  analyticsService,
                  policyService,
                  riskInformationService)
        {
            _outTherePolicyService = outTherePolicyService;

            // Placeholder with an empty beneficiary, so BeneficiaryName takes the name branch and
            // IsPending is false until real data replaces it.
            Information = new OUTtherePolicy
            {
                Beneficiary = new OUTthereBeneficiary(),
                Status = PolicyStatus.New,
            };
        }

        public OUTtherePolicy Information
        {
            get => _information;
            set
            {
                SetProperty(ref _information, value);

                // The derived properties have no backing fields, so each one must be announced
                // here; a new derived property needs its own line.
                RaisePropertyChanged(nameof(StartDate));
                RaisePropertyChanged(nameof(EndDate));
                RaisePropertyChanged(nameof(BeneficiaryName));
                RaisePropertyChanged(nameof(CoverAmount));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(IsPending));
            }
        }

        protected override async Task InitialiseData()
        {
            Information = await _outTherePolicyService.GetOUTtherePolicy(PolicyNumber);
        }

        /// <summary>
        /// Uses the current culture, so month abbreviations follow device settings; the hours are
        /// in 24-hour form.
        /// </summary>
        public string StartDate => Information.StartDate.ToString("dd MMM yyyy, HH:mm");

        public string EndDate => Information.EndDate.ToString("dd MMM yyyy, HH:mm");

        /// <summary>
        /// Uses the relationship text only when no beneficiary record exists.
        /// </summary>
        public string BeneficiaryName => Information.Beneficiary != null ?
        $"{Information.Beneficiary.FirstName} {Information.Beneficiary.Surname}" :
        Information.BeneficiaryRelationship;

        public string CoverAmount => Information.CoverAmount.ToFormattedCurrency(0);

        public string TotalRiskPremium => Information.Premium.ToFormattedCurrency(2);

        public string RiskDescription => $"{Information.FirstName} {Information.Surname}";

        /// <summary>
        /// Only Pending counts; the placeholder's New status does not.
        /// </summary>
        public bool IsPending => Information.Status == PolicyStatus.Pending;
    }
}
