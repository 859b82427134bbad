/*
 * Backs a configurable success screen. Initialize copies the navigation parameters into bindable
 * properties, works out visibility flags from which optional values were supplied, and may record
 * one analytics event. The commands then route the buttons: Continue goes to feedback, to a
 * caller-supplied callback or back to root; the secondary button uses its own callback or root;
 * Link opens a browser; the call commands go through CallOUTHelper. The commands read fields that
 * only Initialize fills, so Initialize must run before any button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.WorkingHours;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Global
{
    /// <summary>
    /// Implements Prism's IInitialize, so navigation hands this view model its parameters through
    /// Initialize, the only place its state is set.
    /// </summary>
    public class SuccessViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public ICommand ContinueCommand { get; }
        public ICommand SecondaryButtonCommand { get; }
        public ICommand CallCaltazo { get; }
        public ICommand ContactUsCalloutCommand { get; }
        public ICommand LinkCommand { get; }

        private string _continueButtonText;
        private bool _hasNavigationBar;
        /// <summary>
        /// When true, Continue opens the feedback screen and never calls _onContinue.
        /// </summary>
        private bool _requestFeedback;
        private bool _hasSecondaryButton;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private bool _showNumberedMessage;
        private string _referenceNumber;
        private string _onLinkUrl;
        private string _numberTitle;
        private string _referenceNumberTitle;
        private string _secondaryButtonText;
        private bool _showReferenceNumber;
        private List<WorkingHours> _workingHours;
        private bool _showWorkingHours;
        private bool _showPageTitle;
        private string _contactUsTitle;
        private string _contactUsNumber;
        private bool _showContactUs;
        private bool _isClient;
        /// <summary>
        /// Optional extra properties for the analytics event; when null, the event is tracked
        /// without properties.
        /// </summary>
        private Dictionary<string, object> _analyticsDictionary;
        private string _analyticsEvent;
        private string _image;
        private bool _showCross;
        /// <summary>
        /// Caller-supplied continuation that gets this view model's navigation service, so the
        /// caller decides where to go; null means go back to root.
        /// </summary>
        private Func<INavigationService, Task> _onContinue;
        /// <summary>
        /// Same contract as _onContinue, for the secondary button.
        /// </summary>
        private Func<INavigationService, Task> _onSecondaryButton;
        private string _secondaryMessage;
        private bool _showSecondaryMessage;

        public string Image
        {
            get => _image;
            set => SetProperty(ref _image, value);
        }

        public string ContactUsNumber
        {
            get => _contactUsNumber;
            set => SetProperty(ref _contactUsNumber, value);
        }

        public string ContactUsTitle
        {
            get => _contactUsTitle;
            set => SetProperty(ref _contactUsTitle, value);
        }

        public bool ShowContactUs
        {
            get => _showContactUs;
            set => SetProperty(ref _showContactUs, value);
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

        public string SecondaryMessage
        {
            get => _secondaryMessage;
            set => SetProperty(ref _secondaryMessage, value);
        }

        public bool ShowSecondaryMessage
        {
            get => _showSecondaryMessage;
            set => SetProperty(ref _showSecondaryMessage, value);
        }
        
        public bool ShowNumberedMessage
        {
            get => _showNumberedMessage;
            set => SetProperty(ref _showNumberedMessage, value);
        }

        public string NumberTitle
        {
            get => _numberTitle;
            set => SetProperty(ref _numberTitle, value);
        }

        public string OnLinkUrl
        {
            get => _onLinkUrl;
            set => SetProperty(ref _onLinkUrl, value);
        }

        public string ReferenceNumber
        {
            get => _referenceNumber;
            set => SetProperty(ref _referenceNumber, value);
        }

        public string ReferenceNumberTitle
        {
            get => _referenceNumberTitle;
            set => SetProperty(ref _referenceNumberTitle, value);
        }

        public bool HasNavigationBar
        {
            get => _hasNavigationBar;
            set => SetProperty(ref _hasNavigationBar, value);
        }

        public bool HasSecondaryButton
        {
            get => _hasSecondaryButton;
            set => SetProperty(ref _hasSecondaryButton, value);
        }

        public bool IsClient
        {
            get => _isClient;
            set => SetProperty(ref _isClient, value);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public string SecondaryButtonText
        {
            get => _secondaryButtonText;
            set => SetProperty(ref _secondaryButtonText, value);
        }

        public bool ShowPageTitle
        {
            get => _showPageTitle;
            set => SetProperty(ref _showPageTitle, value);
        }

        public bool ShowReferenceNumber
        {
            get => _showReferenceNumber;
            set => SetProperty(ref _showReferenceNumber, value);
        }

        public List<WorkingHours> WorkingHours
        {
            get => _workingHours;
            set => SetProperty(ref _workingHours, value);
        }

        public bool ShowWorkingHours
        {
            get => _showWorkingHours;
            set => SetProperty(ref _showWorkingHours, value);
        }

        public bool ShowCross
        {
            get => _showCross;
            set => SetProperty(ref _showCross, value);
        }

        public SuccessViewModel(INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            // The commands are built before Initialize runs, but the methods they wrap read the
            // callback and URL fields when invoked, so values set later by Initialize still take
            // effect.
            ContinueCommand = new AsyncCommand(Continue);
            SecondaryButtonCommand = new AsyncCommand(SecondaryButton);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
            ContactUsCalloutCommand = new AsyncCommand(ContactUsCallOut);
            LinkCommand = new AsyncCommand(Link);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A missing or null value falls back to "DONE"; the secondary text falls back to an
            // empty string rather than null.
            ContinueButtonText = parameters.GetValue<string>("ContinueButtonText") ?? "DONE";
            SecondaryButtonText = parameters.GetValue<string>("SecondaryButtonText") ?? string.Empty;

            // Absent bool keys read as false, so the navigation bar, secondary button and feedback
            // request are all off unless the caller asks for them.
            HasNavigationBar = parameters.GetValue<bool>("HasNavigationBar");
            HasSecondaryButton = parameters.GetValue<bool>("HasSecondaryButton");
            _requestFeedback = parameters.GetValue<bool>("RequestFeedback");

            // Callbacks travel as parameters, so the page that opened this screen controls what
            // Continue and the secondary button do.
            _onContinue = parameters.GetValue<Func<INavigationService, Task>>("OnContinue");
            OnLinkUrl = parameters.GetValue<string>("OnLinkUrl");
            _onSecondaryButton = parameters.GetValue<Func<INavigationService, Task>>("OnSecondaryButtonCommand");

            // The "Success" fallback is stored, but ShowPageTitle below rechecks the raw
            // parameter, so the fallback alone never makes the title visible.
            PageTitle = parameters.GetValue<string>("PageTitle") ?? "Success";

            Heading = parameters.GetValue<string>("Heading");
            Message = parameters.GetValue<string>("Message");
            NumberTitle = parameters.GetValue<string>("NumberTitle");
            
            SecondaryMessage = parameters.GetValue<string>("SecondaryMessage");
            // Whitespace counts as empty here, so a SecondaryMessage of "   " stays hidden.
            ShowSecondaryMessage = !string.IsNullOrWhiteSpace(SecondaryMessage);

            ShowNumberedMessage = parameters.GetValue<bool>("ShowNumberedMessage");

            ReferenceNumber = parameters.GetValue<string>("ReferenceNumber");
            // Without a title supplied, the reference number is labelled "Reference number:".
            ReferenceNumberTitle = parameters.GetValue<string>("ReferenceNumberTitle") ?? "Reference number:";

            // Example: PageTitle "Claim sent" with HasNavigationBar false gives true; the same
            // title with HasNavigationBar true gives false; no PageTitle gives false either way.
            ShowPageTitle = !string.IsNullOrEmpty(parameters.GetValue<string>("PageTitle")) && !HasNavigationBar;
            // Uses IsNullOrEmpty, unlike the whitespace checks nearby, so a reference number of "
            // " is still shown.
            ShowReferenceNumber = !string.IsNullOrEmpty(ReferenceNumber);

            WorkingHours = parameters.GetValue<List<WorkingHours>>("WorkingHours");
            // A null list and an empty list both hide the working hours section.
            ShowWorkingHours = WorkingHours != null && WorkingHours.Count > 0;
            ContactUsTitle = parameters.GetValue<string>("ContactUsTitle");
            ContactUsNumber = parameters.GetValue<string>("ContactUsNumber");
            // Visibility depends only on ContactUsTitle; ContactUsNumber is not checked, so the
            // section can show with a null number.
            ShowContactUs = !string.IsNullOrWhiteSpace(ContactUsTitle);

            IsClient = parameters.GetValue<bool>("IsClient");

            _analyticsDictionary = parameters.GetValue<Dictionary<string, object>>("AnalyticsDictionary");
            _analyticsEvent = parameters.GetValue<string>("AnalyticsEvent");

            // Falls back to the default success icon name when no image is given.
            Image = parameters.GetValue<string>("Image") ?? "icon_success_detail";
            ShowCross = parameters.GetValue<bool>("ShowCross");

            // The event is tracked each time Initialize runs with a non-blank event name; a blank
            // or missing name skips tracking entirely.
            if (!string.IsNullOrWhiteSpace(_analyticsEvent))
            {
                // The null check picks between the two TrackEvent overloads, so a missing
                // dictionary is never passed on.
                if (_analyticsDictionary == null)
                    _analyticsService.TrackEvent(_analyticsEvent);
                else
                    _analyticsService.TrackEvent(_analyticsEvent, _analyticsDictionary);
            }
        }

        /// <summary>
        /// The feedback request takes priority: if it is set, neither _onContinue nor the root
        /// fallback runs.
        /// </summary>
        private Task Continue()
        {
            // The feature type sent to the feedback screen is always SmartDriveDeregistration,
            // whatever screen came before.
            if (_requestFeedback)
                return _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
                {
                    {"FeatureType", FeedbackFeatureType.SmartDriveDeregistration}
                });

            // With no callback supplied, Continue returns to the root page.
            return _onContinue == null
                ? _navigationService.GoBackToRootAsync()
                : _onContinue(_navigationService);
        }

        /// <summary>
        /// Opens OnLinkUrl in a browser. Any exception is caught and shown through ShowErrorAsync
        /// instead of escaping the command.
        /// </summary>
        private async Task Link()
        {
            try
            {
                await Browser.OpenAsync(OnLinkUrl);
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Unable to open link");
            }
        }

        /// <summary>
        /// Follows the same fallback as Continue, but never checks _requestFeedback, so feedback is
        /// only offered from the main button.
        /// </summary>
        private Task SecondaryButton()
        {
            return _onSecondaryButton == null
                ? _navigationService.GoBackToRootAsync()
                : _onSecondaryButton(_navigationService);
        }

        /// <summary>
        /// Unlike CallCaltazo, this passes IsClient through to the call helper.
        /// </summary>
        private async Task ContactUsCallOut()
        {
            await CallOUTHelper.CallCaltaZo(IsClient);
        }
    }
}
