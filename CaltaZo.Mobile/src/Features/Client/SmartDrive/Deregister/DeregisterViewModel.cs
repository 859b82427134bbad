/*
 * A view model for a screen that takes the user out of the SmartDrive programme. Initialize only
 * records a content-view analytics event. The deregister command shows a loading indicator,
 * unenrols through the SmartDrive service, stops telematics, then hides the loader and navigates
 * to a success page with fixed texts. Any exception in those steps hides the loader, records a
 * failure event and shows an error. Cancel records an event and navigates back without calling
 * either service.
 */
using Microsoft.AppCenter.Crashes;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.SmartDrive;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Services.User;
using Polly;
using Prism.Commands;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Deregister
{
    public class DeregisterViewModel : BaseViewModel, IInitialize
    {
        readonly INavigationService _navigationService;
        readonly IAnalyticsService _analyticsService;
        readonly SmartDriveService _smartDriveService;
        readonly TelematicsService _telematicsService;

        public ICommand DeregisterCommand { get; }
        public ICommand CancelCommand { get; }

        public DeregisterViewModel(IAnalyticsService analyticsService,
                               INavigationService navigationService, IPopupNavigation popupNavigation, SmartDriveService smartDriveService, TelematicsService telematicsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _smartDriveService = smartDriveService;
            _telematicsService = telematicsService;

            DeregisterCommand = new AsyncCommand(Deregister);

            CancelCommand = new AsyncCommand(Cancel);

        }

        public void Initialize(INavigationParameters parameters)
        {
            // The navigation parameters are not read.
            _analyticsService.TrackContentViewEvent("Deregister View", "SmartDrive");

        }

        async Task Deregister()
        {
            await ShowLoading("Deregistering...");
            try
            {
                    // Unenrolment is awaited before telematics is stopped, so if stopping throws,
                    // the unenrolment has already completed and the catch still reports a failure.
                    await _smartDriveService.UnEnrollSmartDriveAsync();
                    await _telematicsService.StopTelematicsAsync();
                    // The loader is hidden before the success event and navigation, so it is
                    // cleared on the success path as well as in the catch.
                    await HideLoading();

                    _analyticsService.TrackEvent("SmartDrive-Deregister-Success");

                    await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "PageTitle", "SmartDrive" },
                        { "Heading", "Deregistration complete." },
                        { "Message", "You have been removed from the SmartDrive programme. You’re welcome to join the programme any time in the future."},
                        {"RequestFeedback", true }
                    });


            }

            catch (Exception exception)
            {
                // The catch also covers the navigation to the success page, so a navigation
                // failure records this fail event after the success event was already recorded.
                _analyticsService.TrackEvent("SmartDrive-Deregister-Fail");
                 await HideLoading();
                await _navigationService.ShowErrorAsync(exception, "SmartDrive", null, null, PageBehaviour.Pop);
            }

            

        }



        async Task Cancel()
        { 
            _analyticsService.TrackEvent("SmartDrive-Deregister-Cancel");

            // Cancel has no loading indicator or error handling around the navigation.
            await _navigationService.GoBackAsync();
        }

    }
}
