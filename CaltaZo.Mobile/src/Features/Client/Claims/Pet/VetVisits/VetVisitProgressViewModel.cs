/*
 * View model for the pet vet-visit claim progress screen. Initialize reads the selected risk,
 * cause code and setup code from navigation. It then sets the heading, loads the tracker model,
 * starts a claim on the capture service and builds that service's analytics object, and finally
 * tracks a view event. Continue tracks an event with the capture service's analytics parameters,
 * then navigates to the basic details page with the selected risk. Download only records an
 * analytics event.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.Claims.Models;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.VetVisits;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using System.Collections.Generic;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Client.Claims.DTO;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class VetVisitProgressViewModel : BaseViewModel, IInitialize
    {
        private readonly IVetVisitsProgressService _progressService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Filled in Initialize through StartClaim and CreateAnalyticsObject. Its
        /// AnalyticsParameters are later read by the view and continue events.
        /// </summary>
        private readonly PetClaimsCaptureService _petClaimsCaptureService;
        private ProgressTrackerModel _progressItems;
        private RiskItem _selectedRisk;
        private string _causeCode;
        private string _setupCode;
        private string _headingDescription;

        public ProgressTrackerModel ProgressItems
        {
            get => _progressItems;
            set => SetProperty(ref _progressItems, value);
        }

        public ICommand CallOutCommand { get; }
        public ICommand ContinueCommand { get; }
        /// <summary>
        /// A new Command instance is created on every read of this property.
        /// </summary>
        public ICommand DownloadDocsCommand => new Command(DownloadDoc);

        public string HeadingDescription
        {
            get => _headingDescription;
            set => SetProperty(ref _headingDescription, value);
        }

        public VetVisitProgressViewModel(IPopupNavigation popupNavigation,
            IVetVisitsProgressService progressService,
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            PetClaimsCaptureService petClaimsCaptureService) : base(popupNavigation)
        {
            _progressService = progressService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
            ContinueCommand = new AsyncCommand(OnContinueCommand);
        }

        private void SetHeadingDescription()
        {
            // Only the exact setup code "PET_VET_VISITS" picks the vet-visit wording. A null or
            // any other code gives the generic wording, e.g. "Here is what to expect from the
            // claims submission process:".
            var expectDescription = _setupCode != null && _setupCode == "PET_VET_VISITS"
                ? "when submitting a vet visit claim"
                : "from the claims submission process";
            HeadingDescription = $"Here is what to expect {expectDescription}:";
        }

        /// <summary>
        /// Records a download event tagged with the capture service's flow name. The method itself
        /// does nothing beyond tracking.
        /// </summary>
        public void DownloadDoc()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                {
                    "flowname", _petClaimsCaptureService.GetAnalyticsFlowName()
                }
            };
            _analyticsService.TrackEvent("download_pet_claims_form", parameters);
        }

        private async Task OnContinueCommand()
        {
            _analyticsService.TrackEvent("pet_claim_progress_tracker", _petClaimsCaptureService.AnalyticsParameters);
            // Only the selected risk is passed on. The cause and setup codes were handed to the
            // capture service in Initialize.
            await _navigationService.NavigateAsync<PetVisitsClaimBasicDetailsView>(new NavigationParameters
            {
                {"SelectedRisk", _selectedRisk },
            }, false, false);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Direct cast: it throws InvalidCastException if the injected service is another type.
            // It runs before the null check, so it applies even without parameters.
            var analyticsService = (CombinedAnalyticsService)_analyticsService;
            // With null parameters the fields keep their earlier values, null on a first call. The
            // steps below still run, passing null policy key, risk code and product code.
            if (parameters != null)
            {
                _selectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
                _causeCode = parameters.GetValue<string>("CauseCode");
                _setupCode = parameters.GetValue<string>("SetupCode");
            }

            // Reads _setupCode, so it has to follow the parameter read above.
            SetHeadingDescription();
            ProgressItems = _progressService.GetVetVisitProgressTrackerModel();
            _petClaimsCaptureService.StartClaim(_selectedRisk?.PolicyKey, _causeCode, _setupCode);
            // The policy number is split out of the risk's policy key, and the full key is passed
            // as well.
            _petClaimsCaptureService.CreateAnalyticsObject(analyticsService, PolicyNumberHelper.SplitPolicyNumberAndRiskKey(_selectedRisk?.PolicyKey).policyNumber, _selectedRisk?.RiskCode, _selectedRisk?.PolicyKey, _causeCode, _selectedRisk?.ProductCode);

            // Tracked after the analytics object is created, using the parameters the capture
            // service now holds.
            _analyticsService.TrackEvent("pet_progress_tracker_view", _petClaimsCaptureService.AnalyticsParameters);
        }
    }
}
