/*
 * Shows the completed state of a pet vet-visit claim: when the page is navigated to, Initialize
 * loads the finished progress tracker from the progress service and the claim number from the
 * shared PetClaimsCaptureService. The user can then call out, log a document download, or continue
 * to the feedback page. Continuing clears the capture service's claim data only after that
 * navigation has been awaited, so anything needing the claim must read it before then.
 */
using CaltaZo.Mobile.Controls.Claims.Models;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.VetVisits;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsFinishedProgressTrackerViewModel : BaseViewModel, IInitialize
    {
        private readonly IVetVisitsProgressService _progressService;
        private readonly INavigationService _navigationService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Replaced in full by Initialize; SetProperty raises change notification so bound controls
        /// update.
        /// </summary>
        private ProgressTrackerModel _progressItems;
        public ProgressTrackerModel ProgressItems
        {
            get => _progressItems;
            set => SetProperty(ref _progressItems, value);
        }

        private string _claimNumber;

        public string ClaimNumber
        {
            get => _claimNumber;
            set => SetProperty(ref _claimNumber, value);
        }

        public ICommand CallOutCommand { get; }

        public ICommand ContinueCommand { get; }

        public ICommand DownloadDocsCommand { get; set; }

        public PetVisitsFinishedProgressTrackerViewModel(IPopupNavigation popupNavigation,
            IVetVisitsProgressService progressService,
            INavigationService navigationService,
            PetClaimsCaptureService petClaimsCaptureService,
            IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _progressService = progressService;
            _navigationService = navigationService;
            _petClaimsCaptureService = petClaimsCaptureService;
            _analyticsService = analyticsService;
            // The two flags are passed through unchanged to the helper.
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
            ContinueCommand = new AsyncCommand(OnContinueCommand);
            DownloadDocsCommand = new Command(OnDownloadDocs);
        }

        /// <summary>
        /// Only records an analytics event; the event is tagged with the current flow name so
        /// downloads can be told apart across claim flows.
        /// </summary>
        private void OnDownloadDocs()
        {
            Dictionary<string, object> properties = new Dictionary<string, object>
            {
                { "flowname", _petClaimsCaptureService.GetAnalyticsFlowName() }
            };
            _analyticsService.TrackEvent("download_pet_claims_form", properties);
        }

        private async Task OnContinueCommand()
        {
            // The feedback page gets the feature type plus an OnContinue callback that, when
            // invoked with a navigation service, pops back to the root page.
            await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
            {
                {"FeatureType",FeedbackFeatureType.PetVetVisit },
                {"OnContinue",(Func<INavigationService, Task>)(async navService=>
                    {
                        await navService.GoBackToRootAsync();
                        return;
                    })
                }
            });

            // Runs after the NavigateAsync task finishes; ClaimNumber and ProgressItems already
            // copied into this view model keep their values.
            _petClaimsCaptureService.ClearObject();
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Navigation parameters are not read; both values come from services at the time the
            // page is initialized.
            ProgressItems = _progressService.GetFinishedVetVisitProgressTrackerModel();
            ClaimNumber=_petClaimsCaptureService.GetClaimNumber();
        }
    }
}
