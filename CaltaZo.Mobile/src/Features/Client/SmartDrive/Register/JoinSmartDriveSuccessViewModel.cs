/*
 * Backs the screen shown after a user joins SmartDrive: it greets the user by first name and
 * offers two commands, each logging an analytics event before navigating. One returns to the root
 * page; the other opens the web view with the FAQ address and titles.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Register
{
    public class JoinSmartDriveSuccessViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;

        public ICommand ViewDashboardCommand { get; }
        public ICommand FaqSmartDriveCommand { get; }

        /// <summary>
        /// The popup navigation service is only passed on to the base class; the other services
        /// serve the commands and greeting.
        /// </summary>
        public JoinSmartDriveSuccessViewModel(UserService userService,  IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _userService = userService;

            ViewDashboardCommand = new AsyncCommand(ViewDashboard);
            FaqSmartDriveCommand = new AsyncCommand(FAQSmartDrive);
        }

        /// <summary>
        /// A null or empty first name yields "Congratulations " with a trailing space, since string
        /// concatenation treats null as empty.
        /// </summary>
        public string CongratsName => "Congratulations " + _userService.FirstName;

        private async Task ViewDashboard()
        {
            _analyticsService.TrackEvent("SmartDrive-Dashboard-Show");
            await _navigationService.GoBackToRootAsync();
        }

        private async Task FAQSmartDrive()
        {
            // The event is tracked before awaiting navigation, so it is recorded even if
            // navigation fails.
            _analyticsService.TrackEvent("SmartDrive-FAQ-Show");
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                { "URL", AppSettings.SmartDrive.FaqUrl },
                { "PageTitle", "FAQ" },
                { "Heading", "SmartDrive FAQ" }
            });
        }
    }
}
