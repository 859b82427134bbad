/*
 * View model for the vehicle-incident progress tracker page, which shows a different section and
 * button set for each step string it receives. Initialize reads the optional navigation parameters
 * into fields and then applies the layout for the step. The continue command reads the same stored
 * step to choose the next page. The digital-assessment command builds navigation and analytics
 * data from the reference number and the first risk of the stored submit request. Both commands
 * depend on fields that Initialize fills, so Initialize must run before either command is used.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentProgressTrackerViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }
        public bool ShowContinueButton
        {
            get => _showContinueButton;
            set => SetProperty(ref _showContinueButton, value);
        }
        public ICommand ContinueCommand { get; }

        public bool IsDrivable
        {
            get => _isDrivable;
            set => SetProperty(ref _isDrivable, value);
        }
        public bool ClaimsAdvisorVisible
        {
            get => _claimsAdvisorVisible;
            set => SetProperty(ref _claimsAdvisorVisible, value);
        }

        /// <summary>
        /// Both buttons start visible. Only the Step 2 and Step 3 branches of Initialize turn them
        /// off.
        /// </summary>
        private bool _showBackButton = true;
        private bool _showContinueButton = true;
        private VehicleAccidentClaimSubmitRequest _viModel;

        private bool _step1Visible;
        public bool Step1Visible
        {
            get => _step1Visible;
            set => SetProperty(ref _step1Visible, value);
        }

        private bool _step2Visible;
        public bool Step2Visible
        {
            get => _step2Visible;
            set => SetProperty(ref _step2Visible, value);
        }

        /// <summary>
        /// Holds the raw step string from navigation. Initialize uses it to pick the visibility
        /// layout, and Continue uses it to pick the destination. Any other value keeps the
        /// defaults, and Continue then does nothing.
        /// </summary>
        private string _step;

        private string _referenceNumber;
        public string ReferenceNumber
        {
            get => _referenceNumber;
            set => SetProperty(ref _referenceNumber, value);
        }
        private bool _claimsAdvisorVisible;
        private RiskItem _selectedRisk;
        private bool _isDrivable;
        private string _claimType;

        private string _riskClaimKey;
        public string RiskClaimKey
        {
            get => _riskClaimKey;
            set => SetProperty(ref _riskClaimKey, value);
        }

        public ICommand StartDigitalAssessmentCommand { get; }
        public VehicleIncidentProgressTrackerViewModel(INavigationService navigationService, IPopupNavigation popupNavigation, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            this._analyticsService = analyticsService;

            ContinueCommand = new AsyncCommand(Continue);
            StartDigitalAssessmentCommand = new AsyncCommand(StartDigitalAssessment);
        }

        private async Task StartDigitalAssessment()
        {
            // The loading indicator stays up until the navigation await below completes.
            await this.ShowLoading();

            // The reference number is passed as the claim number. It is null when Initialize
            // received no RefNumber.
            INavigationParameters parameters = new NavigationParameters
            {
                { "ClaimNumber", ReferenceNumber }
            };

            var eventParameters = new Dictionary<string, object>
            {
                { "flowname", "digital_vehicle_assessment" },
                { "feature", "claim" }
            };

            // Policy details, risk details and the tracked event are added only when a submit
            // request arrived in Initialize. Otherwise the tips page gets only the claim number
            // and the two base analytics entries.
            if (this._viModel != null)
            {
                eventParameters["claim_number"] = this._viModel.ClaimNumber;
                // Every risk field comes from the first risk only. A null or empty Risks list
                // gives null values instead of throwing.
                eventParameters["risk_code"] = this._viModel?.Risks?.FirstOrDefault()?.RiskCode;
                eventParameters["risk_key"] = this._viModel?.Risks?.FirstOrDefault()?.RiskKey;
                eventParameters["product"] = this._viModel?.Risks?.FirstOrDefault()?.ProductCode;
                // Item1 of the split of the first risk's key is used as the policy number.
                eventParameters["policy_number"] = PolicyNumberHelper.SplitPolicyNumberAndRiskKey(this._viModel?.Risks?.FirstOrDefault()?.RiskKey).Item1;

                // The navigation parameters reuse the values just stored for analytics, so the
                // next page and the event get the same policy number and risk key.
                parameters.Add("PolicyNumber", eventParameters["policy_number"]);
                parameters.Add("RiskKey", eventParameters["risk_key"]);

                this._analyticsService.TrackEvent("submit_claim_continue_to_dva", eventParameters);
            }
            // The whole analytics dictionary is passed on, including any claim and risk entries
            // added above.
            parameters.Add("analytics", eventParameters);
            await _navigationService.NavigateAsync<AssessmentTipsView>(parameters);

            await this.HideLoading();
        }

        public virtual void Initialize(INavigationParameters parameters)
        {
            // This view event is tracked on every Initialize call, before any parameter is read.
            this._analyticsService.TrackEvent("progress_tracker_view", new Dictionary<string, object>
            {
                { "flowname", "vehicle_accident" }
            });

            _step = parameters.GetValue<string>("ProgressTrackerParameters");
            // A missing ClaimType defaults to "ACC". The value is forwarded unchanged when Step 1
            // continues.
            _claimType = parameters.GetValue<string>("ClaimType") ?? "ACC";
            // Each optional value is assigned only when its key is present, so otherwise the field
            // keeps its default. IsDrivable must be read here because the Step 2 branch below
            // depends on it.
            if (parameters.TryGetValue("IsDrivable", out bool isDrivable))
            {
                IsDrivable = isDrivable;
            }
            if (parameters.TryGetValue("SelectedRisk", out RiskItem selectedRisk))
            {
                _selectedRisk = selectedRisk;
            }
            if (parameters.TryGetValue("RefNumber", out string referenceNumber))
            {
                ReferenceNumber = referenceNumber;
            }
            if (parameters.TryGetValue("RiskClaimKey", out string riskClaimKey))
            {
                RiskClaimKey = riskClaimKey;
            }
            if (parameters.TryGetValue("VIModel", out VehicleAccidentClaimSubmitRequest viModel))
            {
                _viModel = viModel;
            }
         
            switch (this._step)
            {
                case "Step 1":
                    Step1Visible = true;
                    Step2Visible = false;

                    break;
                case "Step 2":

                    Step1Visible = false;
                    Step2Visible = true;
                    ClaimsAdvisorVisible = true;
                    ShowBackButton = false;
                    // With IsDrivable true, Step 2 hides Continue. With false or no IsDrivable
                    // parameter, Continue stays shown and leads to the feedback page.
                    ShowContinueButton = IsDrivable ? false : true;
                    
                    break;
                // Step 3 shows the same section as Step 2 but leaves the back button visible and
                // always hides Continue.
                case "Step 3":

                    Step1Visible = false;
                    Step2Visible = true;
                    ClaimsAdvisorVisible = true;
                    ShowContinueButton = false;
                    
                    break;
            }
        }

        private async Task Continue()
        {
            // Step 3 and unknown steps have no case here, so the command returns without
            // navigating. This matches Step 3 hiding the Continue button.
            switch (_step)
            {
                case "Step 1":
                    this._analyticsService.TrackEvent("progress_tracker_continue", new Dictionary<string, object>
                    {
                        { "flowname", "vehicle_accident" }
                    });

                    // Passes on the risk and claim type captured in Initialize. The risk is null
                    // if no SelectedRisk was supplied.
                    await _navigationService.NavigateAsync<VehicleIncidentDateView>(new NavigationParameters
                    {
                        { "SelectedRisk", _selectedRisk }, { "ClaimType", _claimType }
                    });
                    break;

                case "Step 2":
                    // Opens feedback tagged with the vehicle accident claim feature type.
                    await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
                    {
                        {"FeatureType", FeedbackFeatureType.VehicleAccidentClaim },
                    });
                    break;
            }
        }
    }
}
