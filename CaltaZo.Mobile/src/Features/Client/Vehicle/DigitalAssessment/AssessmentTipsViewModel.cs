/*
 * View model for a tips screen in the digital vehicle assessment flow. Initialize reads claim,
 * policy and risk identifiers from the navigation parameters, adds them and fixed flow tags to an
 * analytics dictionary, and logs a view event. Continue passes the same identifiers and dictionary
 * on to the dashboard. If that navigation fails with an assessment that is already completed, it
 * routes to the success screen; any other failure shows an error that returns to the root page.
 * Initialize must run before Continue, which reads the fields it sets.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Vehicle.Assessment;
using CaltaZo.Mobile.Services.Permissions;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    public class AssessmentTipsViewModel : BaseViewModel, IInitialize
    {
        #region Fields
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Analytics tags carried from page to page; it is filled in Initialize and forwarded by
        /// Continue.
        /// </summary>
        Dictionary<string, object> _analyticsParams;

        private string _claimNumber;
        private string _riskKey;
        private string _policyNumber;

        #endregion Fields

        #region Commands

        public ICommand ContinueCommand { get; }
        public ICommand CallCaltazo { get; }
        #endregion

        #region Constructor
        public AssessmentTipsViewModel(IPopupNavigation popupNavigation,
             INavigationService navigationService,
             IAnalyticsService analyticsService,
            IDigitalVehicleAssessment digitalVehicleAssessment) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            ContinueCommand = new AsyncCommand(Continue);
            // Wrapped in an async command so the phone-call helper can be bound from the view.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
        }
        #endregion Constructor

        #region IInitialize

        public void Initialize(INavigationParameters parameters)
        {
   
            _claimNumber = parameters.GetValue<string>("ClaimNumber");
            _policyNumber = parameters.GetValue<string>("PolicyNumber");
            _riskKey = parameters.GetValue<string>("RiskKey");

            // Without an incoming analytics entry a new empty dictionary is created, so the writes
            // below never hit null.
            if (!parameters.TryGetValue("analytics", out _analyticsParams))
            {
                _analyticsParams = new Dictionary<string, object>();
            }

            // The indexer overwrites keys already present in an incoming dictionary, where Add
            // would throw on duplicates.
            _analyticsParams["claim_number"] = _claimNumber;
            _analyticsParams["policy_number"] = _policyNumber;
            _analyticsParams["risk_key"] = _riskKey;
            _analyticsParams["risk_code"] = "VEH";
            _analyticsParams["flowname"] = "digital_vehicle_assessment";
            _analyticsParams["feature"] = "claim";

            _analyticsService.TrackEvent("assessment_tips_view", _analyticsParams);
        }

        #endregion IInitialize

        private async Task Continue()
        {

            await ShowLoading();

            var navResult = await _navigationService.NavigateAsync<DigitalAssessmentDashboardView>(
                new NavigationParameters()
                {
                    {"ClaimNumber", _claimNumber},
                    {"PolicyNumber", _policyNumber},
                    {"RiskKey", _riskKey },
                    { "analytics", _analyticsParams }
                });

            if (!navResult.Success)
            {
                // Only an assessment exception flagged as completed reroutes to the success page,
                // which gets just the claim number and analytics; every other failure shows the
                // error.
                if ((navResult.Exception is AssessmentException ae) && ae.AssessmentCompleted)
                {
                    await _navigationService.NavigateAsync<DigitalAssessmentSuccessView>(
                                new NavigationParameters()
                                {
                                    { "ClaimNumber", _claimNumber },
                                    { "analytics", _analyticsParams }
                                });
                }
                
                else
                    await _navigationService.ShowErrorAsync(navResult.Exception, "Digital Vehicle Assessment", null, null, PageBehaviour.BackToRoot);
            }

            // Runs after success and after both failure branches, so the loading indicator is
            // cleared on each path.
            await HideLoading();

        }

    }
}
