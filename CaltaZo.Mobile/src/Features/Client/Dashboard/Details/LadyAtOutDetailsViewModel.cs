/*
 * Shows the details of one Lady-at-OUT risk on a policy by loading its description, premium and
 * insured persons from the risk information service into bindable properties. InitializeAsync logs
 * a content-view analytics event and then hands over to the base details view model.
 * InitialiseData fills the properties using the PolicyNumber, RiskKey and PaymentFrequency values
 * held by the base class. RequestAChange logs its own analytics source before running the base
 * behaviour.
 */
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class LadyAtOutDetailsViewModel : BaseRiskDetailsViewModel
    {
        #region Fields

        private readonly IAnalyticsService _analyticsService;

        private List<LadyInformationDisplay> _insuredPerson;

        private string _riskDescription;
        private string _premium;

        #endregion Fields

        #region Constructors

        public LadyAtOutDetailsViewModel(IAnalyticsService analyticsService,
                                    PolicyService policyService,
                                    INavigationService navigationService,
                                    IPopupNavigation popupNavigation,
                                    IEventAggregator eventAggregator,
                                    IRiskInformationService riskInformationService) : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            // The base class gets the same service; this copy serves the view-specific events sent
            // below.
            _analyticsService = analyticsService;
        }

        #endregion Constructors

        #region Properties

        public string RiskDescription
        {
            get => _riskDescription;
            set => SetProperty(ref _riskDescription, value);
        }

        public string Premium
        {
            get => _premium;
            set => SetProperty(ref _premium, value);
        }

        public List<LadyInformationDisplay> InsuredPerson
        {
            get => _insuredPerson;
            set => SetProperty(ref _insuredPerson, value);
        }

        #endregion Properties

        #region Methods

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Lady-at-OUT Details View", "Risks", null);
            // The event is logged before the base work is awaited, so the view is recorded even if
            // that work throws.
            await base.InitializeAsync(parameters);
        }

        protected override async Task InitialiseData()
        {
            var ladyAtOUTInformation = await _riskInformationService.GetLadyAtOUTInformation(PolicyNumber, RiskKey);
            RiskDescription = ladyAtOUTInformation.RiskDescription;
            // PaymentFrequency is appended straight after the formatted amount, with no separator
            // added here.
            Premium = ladyAtOUTInformation.Premium.ToFormattedCurrency(PolicyNumber, 2) + PaymentFrequency;

            // Each person becomes one display row. A null date of birth leaves just "Date of
            // birth: ", and a null title or name part leaves an empty gap between the spaces.
            InsuredPerson = ladyAtOUTInformation.Persons.Select(i => new LadyInformationDisplay
            {
                InsuredPersonFullName = $"{i.InsuredPersonTitle} {i.InsuredPersonName} {i.InsuredPersonSurname}",
                InsuredPersonDOB = $"Date of birth: {i.InsuredPersonDOB?.ToString("dd MMM yyyy")}"
            }).ToList();
        }

        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object>() { { "Source", "Lady@OUT Details View" } });
            await base.RequestAChange();
        }

        #endregion Methods
    }

    /// <summary>
    /// Holds preformatted text for one insured person, ready to bind without further conversion.
    /// </summary>
    public class LadyInformationDisplay
    {
        public string InsuredPersonFullName { get; set; }
        public string InsuredPersonDOB { get; set; }
    }
}
