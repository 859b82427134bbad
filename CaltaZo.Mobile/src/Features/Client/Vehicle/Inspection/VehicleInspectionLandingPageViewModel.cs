/*
 * Backs the screen shown before a vehicle inspection starts. When Prism navigates here it calls
 * Initialize, which logs a page-view analytics event. The bound start command logs a second event
 * and then navigates to the licence disk scanning view. The navigation and analytics services come
 * from the constructor and are shared by both paths.
 */
namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    using CaltaZo.Mobile.Services.Analytics;
    using Prism.Navigation;
    using Rg.Plugins.Popup.Contracts;
    using CaltaZo.Mobile.Framework.Base;
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class VehicleInspectionLandingPageViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public ICommand StartVehicleInspectionCommand { get; set; }

        public VehicleInspectionLandingPageViewModel(INavigationService navigationService,
                                                    IPopupNavigation popupNavigation,
                                                    IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _navigationService = navigationService;

            StartVehicleInspectionCommand = new AsyncCommand(StartVehicleInspection);

            _analyticsService = analyticsService;
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackEvent("vehicle_inspection_need_to_know_page");
        }

        private async Task StartVehicleInspection()
        {
            // The event is logged before navigation is awaited, so it is recorded even if
            // navigating to the scan view fails.
            _analyticsService.TrackEvent("vehicle_inspection_get_started");
            await _navigationService.NavigateAsync("ScanLicenceDiskView");
        }

    }
}
