/*
 * Drives the tabbed home page. Each tab change after the first appearance logs analytics, then
 * updates the bound HomeViewModel's title, visibility, SmartDrive icon and header padding, and the
 * navigation bar, for the new tab. OnAppearing does the same header work and only then sets
 * _hasAppeared, so tab changes raised during start-up are ignored. A ShowPoliciesView event
 * switches back to the first tab. The route for analytics events is stored on the service's
 * CombinedAnalyticsService view, so each event can read it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.SmartDrive;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.TORRELIO;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using TabbedPage = Xamarin.Forms.TabbedPage;

namespace CaltaZo.Mobile.Features.Client
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly CombinedAnalyticsService _combineAnalyticsService;
        private readonly ITorrelioService _torrelioService;
        private bool _hasAppeared;

        public HomeView(IAnalyticsService analyticsService, IEventAggregator eventAggregator, ITorrelioService torrelioService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
            // The same service instance, viewed as CombinedAnalyticsService so that its
            // NavigationRoute can be set and read around each tracked event.
            _combineAnalyticsService = _analyticsService as CombinedAnalyticsService;
            _torrelioService = torrelioService;

            // The empty back button title means pages pushed on top of the home page show no title
            // text on their back button.
            NavigationPage.SetBackButtonTitle(this, "");

            // Each ShowPoliciesView publish runs SetToFirstPage, which returns the tabs to
            // Children[0].
            eventAggregator.GetEvent<ShowPoliciesView>().Subscribe(SetToFirstPage);

            _hasAppeared = false;
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Skips analytics and header updates for a null page, and for tab changes before
            // OnAppearing has run, because OnAppearing performs its own header update.
            if (CurrentPage == null || !_hasAppeared)
            {
                return;
            }

            SetAnalyticsForSelectedTabTap(CurrentPage);
            SetTitleViewProperties();
        }

        private void SetTitleViewProperties()
        {
            // BindingContext may not be set yet, and then nothing is updated.
            var viewModel = (HomeViewModel)BindingContext;

            if (viewModel == null)
            {
                return;
            }

            // Example: the Dashboard tab clears the title and hides the navigation bar entirely,
            // while a tab titled Documents shows the bar with Documents as the title.
            if (CurrentPage is DashboardView)
            {
                viewModel.Title = "";
                viewModel.IsVisible = false;
                NavigationPage.SetHasNavigationBar(this, false);
            }
            else
            {
                viewModel.Title = CurrentPage.Title;
                viewModel.IsVisible = true;
                NavigationPage.SetHasNavigationBar(this, true);
            }

            // The view model is also the SmartDrive tab's IIconChange: the base page flips its
            // IsSelected, the only setter that raises CurrentIcon, and the tab bar reads CurrentIcon
            // before these lines run. Neither icon string is blanked, so it always reads an image.
            viewModel.IsSelected = CurrentPage is SmartDriveView;
            viewModel.SelectedIcon = MenuIcons.SmartDrive;
            viewModel.UnselectedIcon = MenuIcons.SmartDriveOutlined;

            AdjustHomeViewHeaderPadding();
        }

        private void AdjustHomeViewHeaderPadding()
        {
            // Only reached from SetTitleViewProperties after its null check, so the cast value is
            // not null here.
            var viewModel = (HomeViewModel)BindingContext;
            // Example: with TORRELIO, every tab gets 25 right padding. Without it, only SmartDrive gets
            // 40 left padding and the other tabs get none.
            if (_torrelioService.IsTorrelioAvailable())
            {
                viewModel.Padding = new Thickness(0, 0, 25, 0);
            }
            else
            {
                viewModel.Padding = CurrentPage is SmartDriveView ? new Thickness(40, 0, 0, 0) : new Thickness(0, 0, 0, 0);
            }
        }

        private void SetAnalyticsForSelectedTabTap(Page currentPage)
        {
            // The route is reset to tab_navigator before each tab event. The Menu case then
            // overwrites it with burger_menu, which stays until the next tab change or
            // OnAppearing.
            _combineAnalyticsService.NavigationRoute = "tab_navigator";
            _analyticsService.TrackEvent("Navigation Tab", new Dictionary<string, object> { { "route", _combineAnalyticsService.NavigationRoute } });

            // Matches the tab's Title text exactly, so a tab whose title matches no case logs only
            // the generic Navigation Tab event.
            switch (currentPage.Title)
            {
                case "SmartDrive":
                    _analyticsService.TrackEvent("navigate_to_smartdrive", null);
                    break;
                case "Home":
                    _analyticsService.TrackEvent("navigate_home", null);
                    break;
                case "Documents":
                    _analyticsService.TrackEvent("open_request_documents", new Dictionary<string, object> { { "route", _combineAnalyticsService.NavigationRoute } });
                    break;
                case "Help@OUT":
                    _analyticsService.TrackEvent("open_helpout", null);
                    break;
                case "Menu":
                    _combineAnalyticsService.NavigationRoute = "burger_menu";
                    _analyticsService.TrackEvent("menu_open", null);
                    break;
            }
        }

        private void SetToFirstPage()
        {
            // Does nothing when there are no tabs or the first tab is already current. Otherwise
            // the change runs OnCurrentPageChanged like any other tab switch.
            if (Children.Count > 0 && CurrentPage != Children[0])
            {
                CurrentPage = Children[0];
            }
        }

        protected override void OnAppearing()
        {
            _combineAnalyticsService.NavigationRoute = "tab_navigator";
            _analyticsService.TrackScreen("Home Screen", this.GetType());
            // Header state is applied here because OnCurrentPageChanged skips it until
            // _hasAppeared is set on the next line.
            SetTitleViewProperties();
            _hasAppeared = true;
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Only on iOS, the navigation bar hidden for the Dashboard tab is shown again on
            // leaving. Other platforms keep the last setting.
            if (Device.RuntimePlatform == Device.iOS)
            {
                NavigationPage.SetHasNavigationBar(this, true);
            }
            base.OnDisappearing();
        }
    }
}
