/*
 * Backs a screen shown after a section upload fails, where the user can retry, review or cancel.
 * Prism calls Initialize first with the section and an analytics dictionary. Initialize tags the
 * dictionary with the section's analytics name and logs a view event. The three commands then
 * reuse both: Continue logs a retry event and marks the section ReadyForUpload before going back,
 * Review hands the section and analytics on to the upload view, and Cancel just goes back.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    public class DigitalAssessmentRetryViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Set only in Initialize; every command reads it, so a command run before Initialize would
        /// see null.
        /// </summary>
        private Dictionary<string, object> _analyticsParams;
        private Section _selectedSection;

        public Dictionary<string, object> AnalyticsParams => _analyticsParams;

        public Section SelectedSection
        {
            get => _selectedSection;
            set => SetProperty(ref _selectedSection, value);
        }

        public ICommand ContinueCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand ReviewCommand { get; }

        public DigitalAssessmentRetryViewModel(
            IPopupNavigation popupNavigation,
            IAnalyticsService analyticsService,
            INavigationService navigationService) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;

            ContinueCommand = new AsyncCommand(Continue);
            CancelCommand = new AsyncCommand(Cancel);
            ReviewCommand = new AsyncCommand(Review);
        }

        private async Task Review()
        {
            // The ../ prefix navigates relative to the previous page, so the upload view replaces
            // this screen instead of being pushed on top of it.
            await _navigationService.NavigateAsync("../DigitalAssessmentUploadView", new NavigationParameters
            {
                { "Section", SelectedSection },
                { "analytics", _analyticsParams }
            });
        }

        private async Task Cancel()
        {
            await _navigationService.GoBackAsync();
        }

        private async Task Continue()
        {
            _analyticsService.TrackEvent("retry_upload", _analyticsParams);
            // Changes the Section instance received in Initialize, after the retry event has been
            // logged.
            SelectedSection.Status = SectionStatus.ReadyForUpload;
            await _navigationService.GoBackAsync();
        }

        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Section"))
                SelectedSection = parameters.GetValue<Section>("Section");

            _analyticsParams = parameters.GetValue<Dictionary<string, object>>("analytics");
            // Needs a Section from the parameters or set earlier; if SelectedSection is null, this
            // line throws.
            _analyticsParams["option_selected"] = SelectedSection.AnalyticsName;

            _analyticsService.TrackEvent("unsuccessful_upload_view", _analyticsParams);
        }
    }
}
