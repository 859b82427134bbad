/*
 * View model for the side menu. It builds a primary and a secondary list of menu items and exposes
 * a pixel height for each list. Every item is bound to a command whose handler logs an analytics
 * event, usually tagged with the shared navigation route, and then navigates or publishes an
 * event. Initialize and each PolicyInformationRefreshedEvent rebuild both lists, since which
 * primary entries appear depends on the current policies and client settings. ProfileUpdateEvent
 * only re-raises Fullname. IsSelected switches the menu icon.
 */
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.OOTH;
using CaltaZo.Mobile.Features.Client.SytaNex;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Client.Quotes;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Feedback;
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
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features
{
    /// <summary>
    /// Implements IInitialize so that Prism calls Initialize once on navigation, and IIconChange
    /// through IsSelected, CurrentIcon and the two icon names.
    /// </summary>
    public class MenuViewModel : BaseViewModel, IInitialize, IIconChange
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;
        /// <summary>
        /// The same object as _analyticsService, cast to its concrete type so that the handlers can
        /// read NavigationRoute.
        /// </summary>
        private readonly CombinedAnalyticsService _combinedAnalyticsService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ILocalAppSettings _appSettings;

        /// <summary>
        /// Both lists are replaced wholesale on each rebuild and never changed in place, so a new
        /// reference is what tells bound views to refresh.
        /// </summary>
        private IList<Client.MenuItemViewModel> _secondaryItems;
        private IList<Client.MenuItemViewModel> _items;
        private int _secondaryMenuHeight;
        private int _mainMenuHeight;
        private bool _isSelected;

        /// <summary>
        /// Stores the route on the shared analytics service. Most command handlers below read it
        /// back as their "route" event property, so it should be set before a menu item is tapped.
        /// </summary>
        public void SetCombinedAnalytics(string value)
        {
            _combinedAnalyticsService.NavigationRoute = value;
        }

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

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // SetProperty returns true only when the value actually changed, so CurrentIcon is
                // re-raised only on a real toggle.
                if (SetProperty(ref _isSelected, value))
                {
                    RaisePropertyChanged(nameof(CurrentIcon));
                }
            }
        }

        /// <summary>
        /// Derived from IsSelected with no backing field. The IsSelected setter raises its change
        /// notification.
        /// </summary>
        public string CurrentIcon => IsSelected ? SelectedIcon : UnselectedIcon;
        public string SelectedIcon => "icon_menu_selected.png";
        public string UnselectedIcon => "icon_menu_unselected.png";

        public MenuViewModel
        (
            UserService userService,
            PolicyService policyService,
            IAnalyticsService analyticsService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPageDialogService pageDialogService,
            Rg.Plugins.Popup.Contracts.IPopupNavigation popupNavigation,
            ILocalAppSettings appSettings
        ) : base(popupNavigation)
        {
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;
            _pageDialogService = pageDialogService;
            _appSettings = appSettings;
            // The cast throws InvalidCastException during construction if the injected
            // IAnalyticsService is any type other than CombinedAnalyticsService.
            _combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;

            TermsAndConditionsCommand = new AsyncCommand(TermsAndConditions);
            RequestDocumentCommand = new AsyncCommand(RequestDocument);
            RequestAChangeCommand = new AsyncCommand(RequestAChange);
            SubmitAClaimCommand = new AsyncCommand(SubmitAClaim);
            LogoutPromptCommand = new AsyncCommand(LogOutPrompt);
            OutAndAboutCommand = new AsyncCommand(OutAndAbout);
            UserProfileCommand = new AsyncCommand(UserProfile);
            // A plain Command is used here because ShowPoliciesView is synchronous and only
            // publishes an event. Every other handler is an async Task wrapped in AsyncCommand.
            DashboardCommand = new Command(ShowPoliciesView);
            SettingsCommand = new AsyncCommand(GoToSettings);
            ReferralCommand = new AsyncCommand(ReferAFriend);
            ClaimCommand = new AsyncCommand(ClaimsTracker);
            SytaNexCommand = new AsyncCommand(GetSytaNex);
            GetAQuoteCommand = new AsyncCommand(QuoteMe);
            FeedbackCommand = new AsyncCommand(Feedback);

            // The refreshed policy payload is ignored. The handler rebuilds both lists from
            // _policyService, which is assumed to hold the new data already. No ThreadOption is
            // given, so Prism runs it on the publishing thread.
            eventAggregator
                .GetEvent<PolicyInformationRefreshedEvent>()
                .Subscribe(policyInformation =>
                {
                    BuildMenu();
                });

            // Marshalled to the UI thread because raising Fullname updates a bound label.
            eventAggregator.GetEvent<ProfileUpdateEvent>().Subscribe(
                () =>
                {
                    RaisePropertyChanged(nameof(Fullname));
                },
                ThreadOption.UIThread);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Logs the view once, refreshes the name label and builds the lists for the first
            // time. The menu stays empty until this runs or a policy refresh arrives.
            _analyticsService.TrackContentViewEvent($"Menu View", "Menu", new Dictionary<string, object>());
            RaisePropertyChanged(nameof(Fullname));
            BuildMenu();
        }

        private void BuildMenu()
        {
            BuildPrimaryMenu();
            BuildSecondaryMenu();
        }

        private void BuildPrimaryMenu()
        {
            // "View my policy" always comes first. Entries after it are appended in display order,
            // and each condition below only decides whether an entry is present.
            var items = new List<Client.MenuItemViewModel>
            {
                new Client.MenuItemViewModel
                {
                    Icon = Client.MenuIcons.MyPolicy,
                    Text = "View my policy",
                    Command = DashboardCommand,
                    IsHeader = false
                }
            };

            // Only clients who hold at least one policy get "Get a document". The same check gates
            // "Make a change" further down.
            if (_appSettings.IsClient && _policyService.PolicyInformation.Policies.Count > 0)
            {
                items.Add(new Client.MenuItemViewModel
                {
                    Icon = Client.MenuIcons.RequestADocument,
                    Text = "Get a document",
                    Command = RequestDocumentCommand
                });
            }

            items.Add(new Client.MenuItemViewModel
            {
                Icon = Client.MenuIcons.GetAQuote,
                Text = "Get a quote",
                Command = GetAQuoteCommand
            });

            items.Add(new Client.MenuItemViewModel
            {
                Icon = Client.MenuIcons.OutAndAbout,
                Text = "Insure a new item",
                Command = OutAndAboutCommand
            });

            items.Add(new Client.MenuItemViewModel
            {
                Icon = Client.MenuIcons.SubmitAClaim,
                Text = "Submit a claim",
                Command = SubmitAClaimCommand
            });

            // Tracking a claim is hidden whenever any Namibian policy is loaded.
            if (!_policyService.ContainsNamibianPolicy)
            {
                items.Add(new Client.MenuItemViewModel
                {
                    Icon = Client.MenuIcons.SubmitAClaim,
                    Text = "Track a claim",
                    Command = ClaimCommand
                });
            }

            if (_appSettings.IsClient && _policyService.PolicyInformation.Policies.Count > 0)
            {
                items.Add(new Client.MenuItemViewModel
                {
                    Icon = Client.MenuIcons.RequestAChange,
                    Text = "Make a change",
                    Command = RequestAChangeCommand
                });
            }

            // Referral needs at least one policy but, unlike the entries above, no client flag.
            if (_policyService.PolicyInformation.Policies.Count > 0)
            {
                items.Add(new Client.MenuItemViewModel
                {
                    Icon = Client.MenuIcons.Referral,
                    Text = "Refer and earn",
                    Command = ReferralCommand
                });
            }

            // Each row is 40 units tall. Four entries are always present, giving at least 160. A
            // client with policies and no Namibian policy gets all 8 entries, giving 320.
            MainMenuHeight = 40 * items.Count;

            // Set after the height so that the list and its container size describe the same
            // count.
            Items = items;
        }

        private void BuildSecondaryMenu()
        {
            // Unlike the primary list, this one is fixed and has no icons.
            var items = new List<Client.MenuItemViewModel>
            {
                new Client.MenuItemViewModel
                {
                    Text = "Rate the app",
                    Command = FeedbackCommand
                },
                new Client.MenuItemViewModel
                {
                    Text = "Settings",
                    Command = SettingsCommand
                },
                new Client.MenuItemViewModel
                {
                    Text = "Terms and conditions",
                    Command = TermsAndConditionsCommand
                },
                new Client.MenuItemViewModel
                {
                    Text = "Invest with SytaNex",
                    Command = SytaNexCommand
                }
            };

            // Each row is 30 units tall, so the four fixed entries always give 120.
            SecondaryMenuHeight = 30 * items.Count;
            SecondaryItems = items;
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

        public string Fullname
        {
            // Recomputed on every read from the user service, joined with one space. If both names
            // are empty it yields a single space.
            get => $"{_userService.FirstName} {_userService.Surname}";
        }

        public IList<Client.MenuItemViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public IList<Client.MenuItemViewModel> SecondaryItems
        {
            get => _secondaryItems;
            set => SetProperty(ref _secondaryItems, value);
        }

        private async Task OutAndAbout()
        {
            // The branches are checked in order. Personal products win even when a Namibian policy
            // is also present. Otherwise Namibian holders get a prompt, and everyone else falls
            // through to quote selection.
            if (_policyService.ContainsPersonalProducts)
            {
                _analyticsService.TrackEvent("Open Out and about", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
                await _navigationService.NavigateAsync<CategoryView>();
            }
            else if (_policyService.ContainsNamibianPolicy)
            {
                _analyticsService.TrackEvent("Namibian OTH prompt", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
                await _navigationService.NavigateAsync<NamibianPromptView>();
            }
            else
            {
                _analyticsService.TrackEvent("Select Quote prompt", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
                await _navigationService.NavigateAsync<SelectQuoteView>();
            }
        }

        private async Task ReferAFriend()
        {
            // Employees see a warning page instead of the referral screen, and no analytics event
            // is logged on this path.
            if (_appSettings.IsEmployee)
            {
                var navigationParameters = new NavigationParameters();
                {
                    navigationParameters.Add("Message", "Unfortunately we are not allowed to use any policy linked to this ID number as it is linked to one of our staff members.");
                    navigationParameters.Add("Heading", "Thank You");
                };
                // WarningView reads its text from the "Message" and "Heading" parameters.
                await _navigationService.NavigateAsync<WarningView>(navigationParameters);
            }
            else
            {
                _analyticsService.TrackEvent("Open Refer a friend", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
                await _navigationService.NavigateAsync<ReferAFriendView>();
            }
        }

        private async Task QuoteMe()
        {
            _analyticsService.TrackEvent("Open Select Quote", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            await _navigationService.NavigateAsync<SelectQuoteView>();
        }

        private async Task UserProfile()
        {
            _analyticsService.TrackEvent("Open Profile", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            await _navigationService.NavigateAsync<ProfileView>();
        }

        private async Task RequestDocument()
        {
            _analyticsService.TrackEvent("Open Request Documents", new Dictionary<string, object> { { "Source", "Drawer" }, { "route", _combinedAnalyticsService.NavigationRoute } });
            await _navigationService.NavigateAsync<RequestDocumentsView>();
        }

        private async Task GoToSettings()
        {
            // Same "Source" tag as RequestDocument, marking that the drawer opened the page.
            _analyticsService.TrackEvent("Open Settings Menu", new Dictionary<string, object>(1) { { "Source", "Drawer" }, { "route", _combinedAnalyticsService.NavigationRoute } });
            await _navigationService.NavigateAsync<SettingsView>();
        }

        private async Task Feedback()
        {
            _analyticsService.TrackEvent("open-csi", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            // The FeatureType parameter tells FeedbackView to run as an app-rating flow.
            await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
            {
                { "FeatureType", FeedbackFeatureType.AppRating }
            });
        }

        private async Task SubmitAClaim()
        {
            _analyticsService.TrackEvent("Open Select Claim", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            // Shows a loading overlay while the navigation is in progress. It is hidden before any
            // error is shown, so the error dialog is not covered by the overlay.
            await ShowLoading("Loading...");

            var navigationResult = await _navigationService.NavigateAsync<SelectClaimView>();

            await HideLoading();

            // A failed NavigationResult carries the exception, which is passed to the error dialog
            // together with a generic retry message.
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(
                    navigationResult.Exception,
                    "Select a claim error",
                    "Your request could not be completed. Please try again.");
            }
        }

        private async Task ClaimsTracker()
        {
            _analyticsService.TrackEvent("Open Claims Tracker", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            // Navigation here is by page name rather than by generic type, shown modally and
            // without animation. The two parameters select which embedded feature the page loads.
            await _navigationService.NavigateAsync("EmbeddedClaimsTrackerView", new NavigationParameters
            {
                { "sourceFeature", "claim_tracker" },
                { "featureUrl", "claims-tracker" }
            }, useModalNavigation: true, animated: false);
        }

        private async Task TermsAndConditions()
        {
            _analyticsService.TrackEvent("Open App Terms And Conditions", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            // The page URL comes from the static app information, and the same text fills both the
            // page title and the heading.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
                {
                    { "URL", AppSettings.AppInformation.TermsConditionsUrl },
                    { "PageTitle", "Terms and conditions" },
                    { "Heading", "Terms and conditions" }
                });
        }

        private async Task LogOutPrompt()
        {
            _analyticsService.TrackEvent("open_log_out", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });

            const string title = "Log Out";
            const string message = "Are you sure you want to log out?";

            // Returns true when the user taps "Yes".
            var userAnswer = await _pageDialogService.DisplayAlertAsync(title, message, "Yes", "No");

            if (userAnswer)
            {
                await LogOut();

                return;
            }

            // Reached only when the user answers "No", so the cancellation is logged separately
            // from the open event.
            CancelLogout();
        }

        private void CancelLogout()
        {
            _analyticsService.TrackEvent("cancel_log_out", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
        }

        private async Task LogOut()
        {
            await ShowLoading("Signing user out...");
            try
            {
                // An exception thrown on any line of this block goes to the catch, which hides the
                // loading overlay and shows a sign-out error instead of reaching the login page.
                _analyticsService.TrackEvent("Sign Out", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
                _userService.SignOutAsync();

                await HideLoading();

                // The leading slash makes Prism reset the whole navigation stack, so back
                // navigation cannot return into the signed-in pages.
                await _navigationService.NavigateAsync("/NavigationPage/LoginPage");
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(
                    ex,
                    "Sign out",
                    "Error signing user out");
            }
        }

        private async Task GetSytaNex()
        {
            _analyticsService.TrackEvent("Open App Store for SytaNex", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            await _navigationService.NavigateAsync<SytaNexLandingView>();
        }

        private void ShowPoliciesView()
        {
            _analyticsService.TrackEvent("Show my policies view", new Dictionary<string, object> { { "route", _combinedAnalyticsService.NavigationRoute } });
            // Does not navigate. Whatever subscribes to ShowPoliciesView is responsible for
            // showing the policy dashboard.
            _eventAggregator.GetEvent<ShowPoliciesView>().Publish();
        }

        private async Task RequestAChange()
        {
            _analyticsService.TrackEvent("make_a_change_open", new Dictionary<string, object> { { "location", "burger_menu" }, { "route", _combinedAnalyticsService.NavigationRoute } });
            // Passes "burger_menu" as the entry route and the user's first name as ClientName for
            // the change dashboard.
            await _navigationService.NavigateAsync<MakeAChangeDashboardView>(new NavigationParameters { { "NavigationRoute", "burger_menu" }, { "ClientName", _userService.FirstName } });
        }
    }
}
