/*
 * Drives the panic assistance intro screen: it loads the user's role flags, invite status and
 * client settings, exposes them to the view, and wires commands for registering, watching a video,
 * viewing coverage areas, reading FAQs and sharing. InitializeAsync must run first on forward
 * navigation, because the registration flow list and the video link both rely on state it sets.
 * Registration hands a ChatViewParameters bundle to ChatView, and the chat flow later calls
 * FinishRegistration back when the user is done. Each command also logs an analytics event before
 * it acts.
 */
using System;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.FAQ;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.DynamicFlow;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Essentials;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// Prism calls InitializeAsync through IInitializeAsync before the page appears; BaseViewModel
    /// supplies the loading-popup helpers used by the FAQ command.
    /// </summary>
    public class PanicAssistIntroViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IPanicAssistanceInviteeService _panicAssistInviteeService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFaqService _faqService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IPanicAssistService _panicAssistService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly UserService _userService;

        /// <summary>
        /// These backing fields raise property-changed through SetProperty so the view can show or
        /// hide content for invitees, employees and clients.
        /// </summary>
        private bool _isEmployee;
        private bool _isInvitedPanicAssistanceUser;
        private bool _isClient;

        private int _maximumInvitees;
        private string _maximumInviteesDescription;
        private string _annualSubscriptionCost;
        /// <summary>
        /// Null until InitializeAsync finishes a non-back navigation; GoToVideoLink reads
        /// YoutubeLinkUrl from it.
        /// </summary>
        private PanicAssistanceClientSettings _clientSettings;

        public ICommand GetPanicAssistanceMemberCommand { get; }
        public ICommand LinkToVideoCommand { get; }
        public ICommand AvailableAreasCommand { get; }
        public ICommand FAQsCommand { get; }
        public ICommand PanicAssistanceShareCommand { get; }

        public bool IsInvitedPanicAssistanceUser
        {
            get => _isInvitedPanicAssistanceUser;
            set => SetProperty(ref _isInvitedPanicAssistanceUser, value);
        }

        public bool IsEmployee
        {
            get => _isEmployee;
            set
            {
                SetProperty(ref _isEmployee, value);
            }
        }

        public int MaximumInvitees
        {
            get => _maximumInvitees;
            set
            {
                SetProperty(ref _maximumInvitees, value);
            }
        }

        public string MaximumInviteesDescription
        {
            get => _maximumInviteesDescription;
            set
            {
                SetProperty(ref _maximumInviteesDescription, value);
            }
        }

        public string AnnualSubscriptionCost
        {
            get => _annualSubscriptionCost;
            set
            {
                SetProperty(ref _annualSubscriptionCost, value);
            }
        }

        public bool IsClient
        {
            get => _isClient;
            set
            {
                SetProperty(ref _isClient, value);
            }
        }

        public PanicAssistIntroViewModel(IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPanicAssistanceInviteeService panicAssistInviteeService,
            IFaqService faqService,
            IEventAggregator eventAggregator,
            IPopupNavigation popupNavigation,
            IPanicAssistService panicAssistService,
            ILocalAppSettings localAppSettings,
            UserService userService) : base(popupNavigation)
        {
            _panicAssistInviteeService = panicAssistInviteeService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _faqService = faqService;
            _eventAggregator = eventAggregator;
            _panicAssistService = panicAssistService;
            _localAppSettings = localAppSettings;
            _userService = userService;

            // Each command wraps a private async method; the share command's string parameter
            // becomes the analytics Source value.
            GetPanicAssistanceMemberCommand = new AsyncCommand(GoToRegistrationFlowMember);
            LinkToVideoCommand = new AsyncCommand(GoToVideoLink);
            AvailableAreasCommand = new AsyncCommand(NavigateToAvailableAreas);
            FAQsCommand = new AsyncCommand(NavigateToFaqs);
            PanicAssistanceShareCommand = new AsyncCommand<string>(SharePanicAssistance);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Intro Screen", GetType());
            var navigationMode = parameters.GetNavigationMode();
            // On back navigation the screen keeps the values from its first load and makes no
            // service calls.
            if (navigationMode != NavigationMode.Back)
            {
                IsEmployee = _localAppSettings.IsEmployee;
                IsClient = _localAppSettings.IsClient;
                InviteeDetailsResult result = await _panicAssistInviteeService.GetInviteeDetails();
                // A null invitee result counts as not invited, the same as an invalid invite.
                IsInvitedPanicAssistanceUser = result != null && result.IsValidInvite;
                _clientSettings = await _panicAssistService.GetClientSettings();
                MaximumInvitees = _clientSettings.MaximumInviteesAllowed;
                MaximumInviteesDescription = _clientSettings.MaximumInviteesAllowedDescription;
                // With a comma group separator, an AnnualSubscriptionAmount of 1200 gives "R1,200
                // per year"; the separator follows the current culture.
                AnnualSubscriptionCost = string.Format("R{0:#,##0} per year", _clientSettings.AnnualSubscriptionAmount);
            }
        }

        private async Task GoToRegistrationFlowMember()
        {
            _analyticsService.TrackEvent("Panic intro - Get started");

            // The chat flow receives FinishRegistration as its done callback and a terms command
            // that opens the web view.
            var vm = new ChatViewParameters
            {
                FlowTypes = GetRegistrationFlowTypes(),
                WelcomeText = "We'll capture and confirm a few personal details and then you'll be on our Panic Assistance personal safety network.",
                Heading = "Hello",
                SubHeading = "I'm here to help you get your own personal safety in place.",
                FlowTitle = "Get Panic Assistance",
                DoneCommand = FinishRegistration,
                TsAndCsCommand = new AsyncCommand(GoToTermsAndConditions)
            };

            await _navigationService.NavigateAsync<ChatView>(new NavigationParameters
            {
                { "ChatViewParameters", vm }
            });
        }

        /// <summary>
        /// The main member flow always comes first; the invitee flow is added only for a valid
        /// invite. For example, an invited user gets two flows and anyone else gets one. This reads
        /// IsInvitedPanicAssistanceUser, so it depends on InitializeAsync having run.
        /// </summary>
        private List<FlowType> GetRegistrationFlowTypes()
        {
            var flows = new List<FlowType> { FlowTypeHelper.PanicAssistanceV2MainMember };
            if (IsInvitedPanicAssistanceUser)
            {
                flows.Add(FlowTypeHelper.PanicAssistanceInvitee);
            }
            return flows;
        }

        /// <summary>
        /// Public because ChatView invokes it as its done callback. It navigates with the
        /// navigationService it is handed, not the field, so the relative path resolves from the
        /// chat page.
        /// </summary>
        public async Task FinishRegistration
        (
            INavigationService navigationService,
            ObservableDictionary<string, object> dataModel,
            DoneButtonType doneButtonType
        )
        {
            try
            {
                _analyticsService.TrackEvent("panic intro done");
                // Both events are published and navigation happens only after PreparePanicAssist
                // completes; if that call throws, neither runs and the error is shown instead.
                await _userService.PreparePanicAssist();
                _eventAggregator.GetEvent<AuraRegistrationStatusChanged>().Publish(true);
                _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();
                // Under Prism's relative URIs, "../../" removes two pages, then the landing view
                // and the test view are pushed in that order.
                await navigationService.NavigateAsync("../../PanicAssistRegisteredLandingView/PanicAssistTestView");
            }
            catch (Exception e)
            {
                await navigationService.ShowErrorAsync(e);
            }
        }

        private async Task NavigateToAvailableAreas()
        {
            try
            {
                _analyticsService.TrackEvent("panic intro available areas select");
                await _navigationService.NavigateAsync<PanicAssistCoverageMapView>();
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
            }
        }

        private async Task NavigateToFaqs()
        {
            try
            {
                _analyticsService.TrackEvent("panic intro faq select");
                // The finally block hides the loading popup on both success and failure, so it
                // cannot stay on screen after an error.
                await ShowLoading("Loading...");
                var faqInfoResult = await _faqService.GetFaq(FaqType.PanicAssist);
                // Each FAQ entry becomes one accordion item, with the question as its header and
                // the answer as its content.
                var faqs = faqInfoResult.Faq.Select(x => new OUTAccordionSource
                {
                    HeaderText = x.Question,
                    ContentItem = x.Answer
                }).ToList();
                await _navigationService.NavigateAsync<PanicAssistFAQsView>(new NavigationParameters
                {
                    { "FAQs", faqs }
                });
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task GoToVideoLink()
        {
            _analyticsService.TrackEvent("panic intro video select");
            // The URL comes from the client settings loaded in InitializeAsync.
            await Launcher.OpenAsync(new Uri(_clientSettings.YoutubeLinkUrl));
        }

        private async Task GoToTermsAndConditions()
        {
            _analyticsService.TrackEvent("panic chat view t c select");
            // The terms URL comes from app settings, and the same title text serves as both page
            // title and heading.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                { "URL", AppSettings.AppInformation.PanicAssistanceTermsConditionsUrl },
                { "PageTitle", "Terms and Conditions" },
                { "Heading", "Terms and Conditions" }
            });
        }

        private async Task SharePanicAssistance(string source)
        {
            // The event records Registered as "false" and the source passed in as the command
            // parameter.
            _analyticsService.TrackEvent("Panic Assist Share", new Dictionary<string, object>
                {
                    { "Registered", "false" },
                    { "Source", source },
                });
            // Title and Subject both use the share title; the text and link also come from app
            // settings.
            var request = new ShareTextRequest
            {
                Uri = AppSettings.PanicAssistanceInformation.PanicAssistanceShareUrl,
                Title = AppSettings.PanicAssistanceInformation.PanicAssistanceShareTitle,
                Subject = AppSettings.PanicAssistanceInformation.PanicAssistanceShareTitle,
                Text = AppSettings.PanicAssistanceInformation.PanicAssistanceShareText,
            };
            await Xamarin.Essentials.Share.RequestAsync(request);
        }
    }
}
