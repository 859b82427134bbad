/*
 * Backs the confirmation screen shown after a digital assessment is submitted. Prism calls
 * Initialize with navigation parameters; the claim number and analytics dictionary it stores are
 * logged as a page view. Continue reuses both values to log completion and passes them on to the
 * end-progress view, while the back command returns to the navigation root.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    public class DigitalAssessmentSuccessViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private string _claimNumber;
        /// <summary>
        /// Set only in Initialize and shared, unchanged, by both tracked events and the forwarded
        /// parameters.
        /// </summary>
        private Dictionary<string, object> _analyticsParams;

        public string ClaimNumber
        {
            get => _claimNumber;
            set => SetProperty(ref _claimNumber, value);
        }

        public DigitalAssessmentSuccessViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            ContinueCommand = new AsyncCommand(Continue);

            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());

            GoBackCommand = new AsyncCommand(HardBackPressed);
        }

        #region Commands

        public ICommand ContinueCommand { get; }

        public ICommand CallCaltazo { get; }

        public ICommand GoBackCommand { get; }

        #endregion

        private async Task Continue()
        {
            // Logged before the awaited navigation, so the event is recorded whatever the
            // navigation does.
            _analyticsService.TrackEvent("assessment_submitted_page_done", _analyticsParams);

            // Uses the same keys Initialize reads, so the claim number and analytics travel under
            // one naming scheme.
            var navParams = new NavigationParameters
            {
                {"ClaimNumber", _claimNumber},
                {"analytics", _analyticsParams}
            };

            await _navigationService.NavigateAsync<DigitalAssessmentEndProgressView>(navParams);
        }

        public void Initialize(INavigationParameters parameters)
        {
            ClaimNumber = parameters.GetValue<string>("ClaimNumber");
            _analyticsParams = parameters.GetValue<Dictionary<string, object>>("analytics");

            _analyticsService.TrackEvent("submitted_page_view", _analyticsParams);
        }
        
        private async Task HardBackPressed()
        {
            // Returning to the root clears the stack, so the earlier assessment pages are skipped
            // rather than revisited.
            await _navigationService.GoBackToRootAsync(); 
        }
    }
}
