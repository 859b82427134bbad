/*
 * Backs the screen shown at the end of the digital vehicle assessment. Prism calls Initialize on
 * navigation: it copies the claim number into ReferenceNumber, keeps the incoming analytics
 * dictionary and logs a view event. Continue reuses that dictionary for a done event, then
 * navigates to the feedback view tagged with the assessment feature type. The call command passes
 * straight to a helper.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Helpers;
using System.Collections.Generic;
using Prism.Common;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    public class DigitalAssessmentEndProgressViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        private string _referenceNumber;
        public string ReferenceNumber
        {
            get => _referenceNumber;
            set => SetProperty(ref _referenceNumber, value);
        }

        public System.Windows.Input.ICommand ContinueCommand { get; }

        public System.Windows.Input.ICommand CallCaltazo { get; }

        /// <summary>
        /// Set in Initialize and reused by Continue, so both events carry the same parameters;
        /// Continue depends on Initialize having run first.
        /// </summary>
        private Dictionary<string, object> _analyticsParams;

        public DigitalAssessmentEndProgressViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            ContinueCommand = new AsyncCommand(Continue);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
        }

        private async Task Continue()
        {
            _analyticsService.TrackEvent("progress_tracker_view_done", _analyticsParams);

            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("FeatureType", FeedbackFeatureType.DigitalVehicleAssessment);

            await _navigationService.NavigateAsync<FeedbackView>(navigationParameters);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The claim number is optional; without it ReferenceNumber keeps its current value,
            // which is null on a new instance.
            if (parameters.ContainsKey("ClaimNumber"))
            {
                ReferenceNumber = parameters.GetValue<string>("ClaimNumber");
            }

            // Unlike the claim number, this key is read without first checking that it is present.
            _analyticsParams = parameters.GetValue<Dictionary<string, object>>("analytics");
            _analyticsService.TrackEvent("progress_tracker_view", _analyticsParams);
        }
    }
}
