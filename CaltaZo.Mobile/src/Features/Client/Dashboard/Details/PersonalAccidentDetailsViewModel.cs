/*
 * Shows a personal accident risk: loads the people covered from the risk information service and
 * builds display strings for the total premium, a headcount description and each person's date of
 * birth and sum insured. It also adds analytics tracking to the base class's request-a-change
 * navigation.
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
    public class PersonalAccidentDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private IList<PersonDetails> _persons = new List<PersonDetails>();
        private PersonalAccidentInformation _information = new PersonalAccidentInformation();
        private string _riskDescription;
        private string _totalPremium;

        public PersonalAccidentDetailsViewModel(IAnalyticsService analyticsService, PolicyService policyService, INavigationService navigationService, IPopupNavigation popupNavigation, IEventAggregator eventAggregator, IRiskInformationService riskInformationService) : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _analyticsService = analyticsService;
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Personal Accident Details View", SegmentEventConstants.Risks);
            await base.InitializeAsync(parameters);
        }

        protected override async Task InitialiseData()
        {
            // Each derived property below is assigned after Information and raises its own change
            // notification with its new value.
            Information = await _riskInformationService.GetPersonalAccidentInformation(PolicyNumber, RiskKey);
            TotalPremium = Information.Premium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;
            // Zero or missing persons give "0 people OUTsured", one gives "1 person OUTsured", and
            // two give "2 people OUTsured".
            RiskDescription = (Information.Persons?.Any() == true ? Information.Persons.Count() == 1 ? "1 person"
                : $"{Information.Persons.Count()} people" : "0 people") + " OUTsured";
            Persons = Information.Persons?.Select(m => new PersonDetails
            {
                DateOfBirth = $"Date of birth: {(m.DateOfBirth.HasValue ? m.DateOfBirth.Value.ToString("dd MMM yyyy") : "none")} | OUTsured for {m.TotalSumInsured.ToFormattedCurrency(PolicyNumber)}",
                FullName = m.FullName,
                TotalSumInsured = m.TotalSumInsured.ToFormattedCurrency(PolicyNumber)
            }).ToList();
        }

        public PersonalAccidentInformation Information
        {
            get => _information;
            // Also raises notifications for dependent properties, including the base class's
            // RiskStartDate, so their bindings re-read when the information object is replaced.
            set
            {
                SetProperty(ref _information, value);
                RaisePropertyChanged(nameof(RiskStartDate));
                RaisePropertyChanged(nameof(Persons));
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(TotalPremium));
            }
        }

        public IList<PersonDetails> Persons
        {
            get => _persons;
            set => SetProperty(ref _persons, value);
        }

        public string RiskDescription
        {
            get => _riskDescription;
            set => SetProperty(ref _riskDescription, value);
        }

        public string TotalPremium
        {
            get => _totalPremium;
            set => SetProperty(ref _totalPremium, value);
        }

        /// <summary>
        /// Tracks where the request came from, then uses the base navigation with the same policy
        /// number and risk key.
        /// </summary>
        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object> { { "Source", "Personal Accident Details View" } });
            await base.RequestAChange();
        }
    }

    public class PersonDetails
    {
        public string DateOfBirth { get; set; }
        public string TotalSumInsured { get; set; }
        public string FullName { get; set; }
    }
}
