/*
 * Shows an error screen whose texts, behaviour and continue callback arrive as navigation
 * parameters in Initialize, which must run before CancelCommand is used. Initialize also logs a
 * content view and notes whether the current navigation path was modal. The single command then
 * runs the supplied callback, returns to the root, or steps back one page with the same modal
 * setting.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Global
{
    public class ErrorViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;

        private bool _isModalNavigation;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private string _buttonText;
        private bool _serviceUnavailable;
        private PageBehaviour _behaviour;
        private System.Func<INavigationService, Task> _onContinue;
        private bool _showBarcodeScanTips;

        public bool ShowBarcodeScanTips
        {
            get => _showBarcodeScanTips;
            set => SetProperty(ref _showBarcodeScanTips, value);
        }

        public ICommand CancelCommand { get; }

        public ErrorViewModel(
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;

            CancelCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Error View", "Error");

            // A plain substring check on the URI path text: any path that mentions
            // useModalNavigation counts as modal, so GoBackAsync later closes the page the same
            // way it was opened.
            _isModalNavigation = _navigationService.GetNavigationUriPath().Contains("useModalNavigation");
            ServiceUnavailable = parameters.GetValue<ErrorType>("Type") == ErrorType.ServiceUnavailable;
            PageTitle = parameters.GetValue<string>("PageTitle");
            Heading = parameters.GetValue<string>("Heading");
            Message = parameters.GetValue<string>("Message");
            Behaviour = parameters.GetValue<PageBehaviour>("Behaviour");
            ButtonText = parameters.GetValue<string>("ContinueButtonText");
            _onContinue = parameters.GetValue<System.Func<INavigationService, Task>>("OnContinue");

            // This runs after ButtonText is read, so for this heading the passed
            // ContinueButtonText is replaced by BACK and the scan tips are shown.
            if (Heading.Contains("Barcode not valid."))
            {
                ShowBarcodeScanTips = true;
                ButtonText = "BACK";
            }
        }

        public bool ServiceUnavailable
        {
            get => _serviceUnavailable;
            set => SetProperty(ref _serviceUnavailable, value);
        }

        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }

        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public PageBehaviour Behaviour
        {
            get => _behaviour;
            set => SetProperty(ref _behaviour, value);
        }

        public string ButtonText
        {
            // Falls back to Done whenever the stored text is null.
            get => _buttonText ?? "Done";
            set => SetProperty(ref _buttonText, value);
        }

        /// <summary>
        /// Branches are checked in order, so a supplied OnContinue callback wins even over
        /// BackToRoot. The invalid-barcode analytics event fires only in the final go-back branch,
        /// and only while the tips are shown.
        /// </summary>
        private async Task Cancel()
        {
            if (_onContinue is not null) await _onContinue(_navigationService);
            else if (Behaviour == PageBehaviour.BackToRoot) await _navigationService.GoBackToRootAsync();
            else
            {
                if (ShowBarcodeScanTips) _analyticsService.TrackEvent("vehicle_inspection_barcode_invalid_back");
                await _navigationService.GoBackAsync(useModalNavigation: _isModalNavigation);
            }
        }
    }
}
