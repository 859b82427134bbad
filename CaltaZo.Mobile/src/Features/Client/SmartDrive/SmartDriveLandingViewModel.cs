/*
 * Backs the SmartDrive tab page. Three commands each record an analytics event and then navigate:
 * to an info page, to a join page, or to a web view showing the FAQ address. Initialize records a
 * content-view event when the page is navigated to. Join shows a loading indicator during its
 * navigation and shows an error dialog if it fails, while IsSelected picks the tab icon through
 * CurrentIcon.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Features.Client.SmartDrive.Register;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    public class SmartDriveLandingViewModel : BaseViewModel, IInitialize, IIconChange
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public SmartDriveLandingViewModel(IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            // Each command is created once here, so bindings keep the same instance for the life
            // of the view model.
            AboutSmartDriveCommand = new AsyncCommand(AboutSmartDrive);
            JoinSmartDriveCommand = new AsyncCommand(JoinSmartDrive);
            FaqSmartDriveCommand = new AsyncCommand(FAQSmartDrive);
        }
        
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent(
               "Landing View",
               "SmartDrive");
        }

        private async Task JoinSmartDrive()
        {
            _analyticsService.TrackEvent("SmartDrive-Join-Show");

            await ShowLoading("Retrieving vehicle makes...");
            
            var navigationResult = await _navigationService.NavigateAsync<JoinSmartDriveView>();

            // The indicator is hidden before the result is checked, so it is cleared whether or
            // not the navigation succeeded.
            await HideLoading();

            if (!navigationResult.Success)
            {
                // The failed result's exception goes to the dialog along with a fixed title and
                // message.
                await _navigationService.ShowErrorAsync(navigationResult.Exception, 
                    "Join SMARTDRIVE Error", 
                    "Your request could not be completed. Please try again.", 
                    behaviour: PageBehaviour.Pop);
            }
        }

        private async Task AboutSmartDrive()
        {
            _analyticsService.TrackEvent("SmartDrive-About-Show");

            await _navigationService.NavigateAsync<SmartDriveInfoFirstView>();
        }

        private async Task FAQSmartDrive()
        {
            _analyticsService.TrackEvent("SmartDrive-FAQ-Show");

            // The web view receives the address from app settings under the key URL, plus the
            // title and heading text.
            var parameters = new NavigationParameters
            {
                {"URL", AppSettings.SmartDrive.FaqUrl},
                {"PageTitle", "FAQ" },
                {"Heading", "SmartDrive FAQ" }
            };

            await _navigationService.NavigateAsync<SmartDriveWebView>(parameters);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // SetProperty returns true only when the value actually changes, so setting true
                // twice announces CurrentIcon once.
                if (SetProperty(ref _isSelected, value))
                {
                    RaisePropertyChanged(nameof(CurrentIcon));
                }
            }
        }

        public ICommand AboutSmartDriveCommand { get; }
        public ICommand JoinSmartDriveCommand { get; }
        public ICommand FaqSmartDriveCommand { get; }

        private bool _isSelected;

        /// <summary>
        /// This property has no backing field, so its change is announced only through the
        /// IsSelected setter.
        /// </summary>
        public string CurrentIcon => IsSelected ? SelectedIcon : UnselectedIcon;

        public string SelectedIcon => "icon_smartdrive_selected.png";

        public string UnselectedIcon => "icon_smartdrive_unselected.png";
    }
}
