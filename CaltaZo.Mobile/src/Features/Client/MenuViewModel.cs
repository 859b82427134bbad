/*
 * Builds and serves the app's side-drawer menu: a primary list whose entries depend on the user's
 * policies and settings, and a fixed secondary list, each with a pixel height derived from its
 * item count. The constructor creates one command per menu action, builds both lists once, then
 * rebuilds them whenever PolicyInformationRefreshedEvent fires and refreshes the bound Fullname on
 * ProfileUpdateEvent. Each command handler records an analytics event, then navigates through
 * Prism's navigation service. The exceptions are the dashboard entry, which publishes
 * ShowPoliciesView instead of navigating, and logout, which asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Analytics;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.OOTH;
using CaltaZo.Mobile.Features.Client.SytaNex;
using CaltaZo.Mobile.Features.Client.Policies;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Client.Quotes;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Global.Prompts;
using CaltaZo.Mobile.Features.Settings;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using NavigationServiceExtensions = CaltaZo.Mobile.Framework.NavigationServiceExtensions;

namespace CaltaZo.Mobile.Features.Client
{
    /// <summary>
    /// Prism calls Initialize when the menu page is navigated to, so that is where per-visit work
    /// such as analytics happens; the constructor does one-time wiring.
    /// </summary>
    public class MenuViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// All dependencies are injected once in the constructor. The menu builders read
        /// _policyService and _appSettings at build time, so the lists reflect their state at the
        /// last build only.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ILocalAppSettings _appSettings;

        /// <summary>
        /// Backing fields for bound properties; they are only written through SetProperty so the
        /// view gets change notifications.
        /// </summary>
        private IList<MenuItemViewModel> _secondaryItems;
        private IList<MenuItemViewModel> _items;
        private int _secondaryMenuHeight;
        private int _mainMenuHeight;

        public ICommand TermsAndConditionsCommand { get; }
        public ICommand RequestDocumentCommand { get; }
        public ICommand RequestAChangeCommand { get; }
        public ICommand SubmitAClaimCommand { get; }
        public ICommand LogoutPromptCommand { get; }
        public ICommand OutAndAboutCommand { get; }
        public ICommand UserProfileCommand { get; }
        public ICommand DashboardCommand { get; }
        public ICommand GetAQuoteCommand { get; }
        public ICommand ReferralCommand { get; }
        public ICommand FeedbackCommand { get; }
        public ICommand SettingsCommand { get; }
        public ICommand SytaNexCommand { get; }
        public ICommand ClaimCommand { get; }

        public MenuViewModel(UserService userService, PolicyService policyService,
            IAnalyticsService analyticsService, IEventAggregator eventAggregator, INavigationService navigationService,
            IPageDialogService pageDialogService, IPopupNavigation popupNavigation, ILocalAppSettings appSettings) : base(popupNavigation)
        {
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;
            _pageDialogService = pageDialogService;
            _appSettings = appSettings;

            // Every command must exist before BuildMenu runs below, because each menu item copies
            // the command reference at creation; building first would leave items with null
            // commands.
            TermsAndConditionsCommand = new AsyncCommand(TermsAndConditions, null);
            RequestDocumentCommand = new AsyncCommand(RequestDocument, null);
            RequestAChangeCommand = new AsyncCommand(RequestAChange, null);
            SubmitAClaimCommand = new AsyncCommand(SubmitAClaim, null);
            LogoutPromptCommand = new AsyncCommand(LogOutPrompt, null);
            OutAndAboutCommand = new AsyncCommand(OutAndAbout, null);
            UserProfileCommand = new AsyncCommand(UserProfile, null);
            // A plain Command is used here because ShowPoliciesView is synchronous and returns
            // void.
            DashboardCommand = new Command(ShowPoliciesView);
            SettingsCommand = new AsyncCommand(GoToSettings, null);
            ReferralCommand = new AsyncCommand(ReferAFriend, null);
            ClaimCommand = new AsyncCommand(ClaimsTracker, null);
            SytaNexCommand = new AsyncCommand(GetSytaNex, null);
            GetAQuoteCommand = new AsyncCommand(QuoteMe, null);
            FeedbackCommand = new AsyncCommand(Feedback, null);

            BuildMenu();

            // The payload is ignored because BuildMenu re-reads everything from _policyService. No
            // ThreadOption is given, so Prism's default runs the rebuild on the publishing thread.
            eventAggregator.GetEvent<PolicyInformationRefreshedEvent>().Subscribe((policyInformation) =>
            {
                BuildMenu();
            });

            // Fullname has no backing field, so a profile change is surfaced by raising its
            // notification, marshalled to the UI thread for the bound label.
            eventAggregator.GetEvent<ProfileUpdateEvent>().Subscribe(() =>
            {
                RaisePropertyChanged(nameof(Fullname));

            }, ThreadOption.UIThread);
        }

        /// <summary>
        /// The two lists are independent; each builder replaces its own list and height.
        /// </summary>
        void BuildMenu()
        {
            BuildPrimaryMenu();
            BuildSecondaryMenu();
        }
        /// <summary>
        /// Example: a client with two policies and no ContainsNamibianPolicy gets 8 rows (policy,
        /// document, quote, insure, submit, track, change, refer), so height 320. A non-client with
        /// no policies and no out-there products gets 3 rows, so height 120.
        /// </summary>
        private void BuildPrimaryMenu()
        {
            var menu = new List<MenuItemViewModel>
            {
                new MenuItemViewModel
                {
                    Icon = MenuIcons.MyPolicy,
                    Text = "View my policy",
                    Command = DashboardCommand,
                    IsHeader = false
                }
            };

            // Holds for a client with at least one policy, or whenever ContainsOutThereProducts is
            // true regardless of the client flag. PolicyInformation must be non-null here,
            // otherwise reading Policies throws.
            if ((_appSettings.IsClient && _policyService.PolicyInformation.Policies.Count > 0) ||
                _policyService.ContainsOutThereProducts)
            {
                menu.Add(new MenuItemViewModel
                {
                    Icon = MenuIcons.RequestADocument,
                    Text = "Get a document",
                    Command = RequestDocumentCommand,
                });
            }

            menu.Add(new MenuItemViewModel { Icon = MenuIcons.GetAQuote, Text = "Get a quote", Command = GetAQuoteCommand });
            menu.Add(new MenuItemViewModel { Icon = MenuIcons.OutAndAbout, Text = "Insure a new item", Command = OutAndAboutCommand });

            // The same condition is tested again so the quote and insure rows stay between "Get a
            // document" and the claim rows in display order.
            if ((_appSettings.IsClient && _policyService.PolicyInformation.Policies.Count > 0) ||
                _policyService.ContainsOutThereProducts)
            {
                menu.Add(new MenuItemViewModel { Icon = MenuIcons.SubmitAClaim, Text = "Submit a claim", Command = SubmitAClaimCommand });

                // The claim tracker row is left out whenever ContainsNamibianPolicy is true;
                // submitting a claim stays available.
                if (!_policyService.ContainsNamibianPolicy)
                {
                    menu.Add(new MenuItemViewModel { Icon = MenuIcons.SubmitAClaim, Text = "Track a claim", Command = ClaimCommand });
                }

                menu.Add(new MenuItemViewModel { Icon = MenuIcons.RequestAChange, Text = "Request a change", Command = RequestAChangeCommand });
            
            }

            // Referral depends only on having any policy, not on the client flag, so a non-client
            // with policies still sees it.
            if (_policyService.PolicyInformation.Policies.Count > 0)
            {
                menu.Add(new MenuItemViewModel { Icon = MenuIcons.Referral, Text = "Refer and earn", Command = ReferralCommand });
            }

            // 40 units per row; the height changes only when the row count does.
            MainMenuHeight = 40 * menu.Count;

            // A new list is assigned rather than the old one mutated, so SetProperty sees a
            // different reference and the bound view always refreshes.
            Items = menu;
        }
        /// <summary>
        /// Always four rows, so the height is always 30 × 4 = 120.
        /// </summary>
        private void BuildSecondaryMenu()
        {
            var menu = new List<MenuItemViewModel>
            {
                new MenuItemViewModel { Text = "Rate the app", Command = FeedbackCommand },
                new MenuItemViewModel { Text = "Settings", Command = SettingsCommand },
                new MenuItemViewModel { Text = "Terms and conditions", Command = TermsAndConditionsCommand },
                new MenuItemViewModel { Text = "Invest with SytaNex", Command = SytaNexCommand },
            };

            SecondaryMenuHeight = 30 * menu.Count;

            SecondaryItems = menu;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The empty dictionary sends the content view event with no extra properties.
            _analyticsService.TrackContentViewEvent("Menu View", "Menu", new Dictionary<string, object>());

            RaisePropertyChanged(nameof(Fullname));
        }

        public int MainMenuHeight
        {
            get => _mainMenuHeight;
            set => SetProperty(ref _mainMenuHeight, value);
        }
        public int SecondaryMenuHeight
        {
            get => _secondaryMenuHeight;
            set => SetProperty(ref _secondaryMenuHeight, value);
        }

        /// <summary>
        /// Computed on each read. A null part concatenates as empty, so a missing first name yields
        /// a leading space.
        /// </summary>
        public string Fullname
        {
            get
            {
                return _userService.FirstName + " " + _userService.Surname;
            }
        }
        public IList<MenuItemViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        public IList<MenuItemViewModel> SecondaryItems
        {
            get => _secondaryItems;
            set => SetProperty(ref _secondaryItems, value);
        }

        /// <summary>
        /// Destinations are checked in precedence order: personal products win over
        /// ContainsNamibianPolicy. A user with both goes to CategoryView, and a user with neither
        /// goes to quote selection.
        /// </summary>
        private async Task OutAndAbout()
        {
            if (_policyService.ContainsPersonalProducts)
            {
                _analyticsService.TrackEvent("Open Out and about");

                await _navigationService.NavigateAsync<CategoryView>();
            }
            else if (_policyService.ContainsNamibianPolicy)
            {
                _analyticsService.TrackEvent("Namibian OTH prompt");

                await _navigationService.NavigateAsync<NamibianPromptView>();
            }
            else
            {
                _analyticsService.TrackEvent("Select Quote prompt");

                await _navigationService.NavigateAsync<SelectQuoteView>();
            }
        }
        /// <summary>
        /// Users flagged as employees never reach the referral view; they get a WarningView whose
        /// heading and message are passed as navigation parameters.
        /// </summary>
        private async Task ReferAFriend()
        {
            if (!_appSettings.IsEmployee)
            {

                _analyticsService.TrackEvent("Open Refer a friend");

                await _navigationService.NavigateAsync<ReferAFriendView>();
            }
            else
            {
                await _navigationService.NavigateAsync<WarningView>(new NavigationParameters
                {
                    { "Message", "Unfortunately we are not allowed to use any policy linked to this ID number as it is linked to one of our staff members." },
                    { "Heading", "Thank You" }
                });
            }
        }
        private async Task QuoteMe()
        {
            _analyticsService.TrackEvent("Open Select Quote");

            await _navigationService.NavigateAsync<SelectQuoteView>();
        }
        private async Task UserProfile()
        {
            _analyticsService.TrackEvent("Open Profile");

            await _navigationService.NavigateAsync<ProfileView>();
        }
        private async Task RequestDocument()
        {
            // The "Source" property records that the request came from the drawer rather than
            // another entry point.
            _analyticsService.TrackEvent("Open Request Documents", new Dictionary<string, object> { { "Source", "Drawer" } });

            await _navigationService.NavigateAsync<RequestDocumentsView>();
        }
        private async Task GoToSettings()
        {
            _analyticsService.TrackEvent("Open Settings Menu", new Dictionary<string, object> { { "Source", "Drawer" } });

            await _navigationService.NavigateAsync<SettingsView>();
        }
        private async Task Feedback()
        {
            _analyticsService.TrackEvent("open-csi");

            // FeatureType tells the feedback view which flow to run, here app rating.
            await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters { { "FeatureType", FeedbackFeatureType.AppRating } });
        }
        /// <summary>
        /// The loading overlay is hidden before the result is checked, so it disappears on both
        /// success and failure. A failed navigation is reported from the result's Exception,
        /// because Prism returns failures in the result rather than throwing them.
        /// </summary>
        private async Task SubmitAClaim()
        {
            _analyticsService.TrackEvent("Open Select Claim");

            await ShowLoading("Loading...");

            var navigationResult = await _navigationService.NavigateAsync<SelectClaimView>();

            await HideLoading();

            if (!navigationResult.Success)
                await _navigationService.ShowErrorAsync(navigationResult.Exception, "Select a claim error", "Your request could not be completed. Please try again.");
        }
        private async Task ClaimsTracker()
        {
            _analyticsService.TrackEvent("Open Claims Tracker");

            // Navigates by registered page name as a modal without animation; the parameters tell
            // the embedded view which feature and path to load.
            await _navigationService.NavigateAsync("EmbeddedClaimsTrackerView", useModalNavigation: true, animated: false, parameters: new NavigationParameters { { "sourceFeature", "claim_tracker" }, { "featureUrl", "claims-tracker" } });
        }
        private async Task TermsAndConditions() //opens the terms and conditions page
        {
            _analyticsService.TrackEvent("Open App Terms And Conditions");

            // The URL comes from the static AppSettings.AppInformation, not from the injected
            // _appSettings.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {"URL", AppSettings.AppInformation.TermsConditionsUrl },
                {"PageTitle", "Terms and conditions" },
                {"Heading", "Terms and conditions" }
            });
        }
        private async Task LogOutPrompt()
        {
            _analyticsService.TrackEvent("open_log_out");

            // DisplayAlertAsync returns true for the "Yes" button and false for "No".
            var logOutConfirmed = await _pageDialogService.DisplayAlertAsync("Log Out", "Are you sure you want to log out?", "Yes", "No");

            if (logOutConfirmed)
                await LogOut();
            else
                CancelLogout();
        }
        /// <summary>
        /// Only records the cancellation; the user stays on the current page.
        /// </summary>
        void CancelLogout()
        {
            _analyticsService.TrackEvent("cancel_log_out");
           
        }
        /// <summary>
        /// The overlay is shown before the try block, so both the success path and the catch hide
        /// it before any navigation or error dialog.
        /// </summary>
        private async Task LogOut()
        {
            await ShowLoading("Signing user out...");

            try
            {
                _analyticsService.TrackEvent("Sign Out");

                _userService.SignOutAsync();

                await HideLoading();

                // The leading slash makes Prism perform an absolute navigation that replaces the
                // whole stack, so back navigation cannot return to the signed-in pages.
                await _navigationService.NavigateAsync("/NavigationPage/LoginPage");
            }
            catch (Exception ex)
            {
                await HideLoading();

                await _navigationService.ShowErrorAsync(ex, "Sign out", "Error signing user out");
            }
        }
        private async Task GetSytaNex()
        {
            _analyticsService.TrackEvent("Open App Store for SytaNex");

            await _navigationService.NavigateAsync<SytaNexLandingView>();
        }
        /// <summary>
        /// No navigation happens here; whatever subscribes to ShowPoliciesView decides how the
        /// policies view is shown.
        /// </summary>
        private void ShowPoliciesView()
        {
            _analyticsService.TrackEvent("Show my policies view");

            _eventAggregator.GetEvent<ShowPoliciesView>().Publish();
        }
        private async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open App Request a Change");

            // Unlike SubmitAClaim, the navigation result is not checked here, so a failed
            // navigation shows no error.
            await _navigationService.NavigateAsync<RequestAChangeView>();
        }
    }
}
