/*
 * Gets a photo from the user through the Xamarin.Essentials MediaPicker after making sure the
 * needed permissions are granted. Each missing permission is checked and then requested through
 * IPermissionService. A refusal navigates to PermissionFailureView with an explanation and returns
 * null. The available actions are collected into a map from label to delegate, and the chosen
 * delegate is invoked to produce the FileResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Essentials;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Permissions;

namespace CaltaZo.Mobile.Services.Media
{
    public sealed class MediaService : IMediaService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _dialogService;
        private readonly IPermissionService _permissionService;
        private readonly INavigationService _navigationService;
        
        public MediaService(IAnalyticsService analyticsService, 
            IPageDialogService dialogService, 
            IPermissionService permissionService,
            INavigationService navigationService)
        {
            _analyticsService = analyticsService;
            _dialogService = dialogService;
            _permissionService = permissionService;
            _navigationService = navigationService;
        }
        
        /// <summary>
        /// Returns null when a permission is refused, when no action is available or when the
        /// Cancel action is chosen.
        /// </summary>
        public async Task<FileResult> TakeImageAsync(bool useStorage)
        {
            var actions = new Dictionary<string, Func<Task<FileResult>>>();
            var hasCameraPermission = false;
            // On devices without capture support, the camera permission is never asked and no Take
            // Photo action is offered.
            if (MediaPicker.IsCaptureSupported)
            {
                hasCameraPermission = await HasPermissionAsync<Xamarin.Essentials.Permissions.Camera>();
                if (!hasCameraPermission)
                {
                    await NavigateAsync("We were unable to access your device's camera.",
                        "To use this feature, please grant the permission from your device settings.");
                    return null;
                }
            }
                    
            if (useStorage)
            {
                var hasStoragePermission = await HasPermissionAsync<Xamarin.Essentials.Permissions.StorageWrite>();
                if (!hasStoragePermission)
                {
                    await NavigateAsync("We were unable to access your device's storage.",
                        "To use this feature, please grant the permission from your device settings.");
                    return null;
                }
            }
            
            if(hasCameraPermission) actions.Add("Take Photo", () => MediaPicker.CapturePhotoAsync());
            // Picking an existing photo is offered only in the Debug runtime environment and only
            // when useStorage is set. Otherwise the camera is the only source.
            if(RuntimeEnvironmentHelper.CurrentRuntimeEnvironment == RuntimeEnvironment.Debug & useStorage)
            {
                actions.Add("Choose Existing", () => MediaPicker.PickPhotoAsync());
                actions.Add("Cancel", () => Task.FromResult<FileResult>(null));
            }
            // With no capture support and no debug gallery there is nothing to offer, and that
            // case is recorded as an analytics event.
            if (actions.Count == 0)
            {
                _analyticsService.TrackEvent("Vehicle Inspection No Camera Available", null);
                return null;
            }

            // A single action runs without showing a sheet. With several, the label the sheet
            // returns selects the delegate, and "Cancel" maps to a delegate that yields null.
            var result = actions.Count > 1
                ? await _dialogService.DisplayActionSheetAsync("Add photo",
                      "Cancel", null, actions.Keys.ToArray())
                : actions.Keys.First();
            return await actions[result]();
        }

        /// <summary>
        /// Requests the permission only when the current status is not Granted; any status other
        /// than Granted after the request counts as a refusal.
        /// </summary>
        private async Task<bool> HasPermissionAsync<TPermission>() where TPermission : Xamarin.Essentials.Permissions.BasePermission, new()
        {
            var currentPermission = await _permissionService.CheckPermissionStatus<TPermission>();
            if (currentPermission == PermissionStatus.Granted)
            {
                return true;
            }
            var newPermission = await _permissionService.RequestPermission<TPermission>();
            return newPermission == PermissionStatus.Granted;
        }
        
        private Task NavigateAsync(string heading, string message)
        {
            var parameters = new NavigationParameters{
                {"Behaviour", PageBehaviour.Pop},
                {"Heading", heading},
                {"Message", message}
            };
            // The heading, the message and a PageBehaviour.Pop value reach PermissionFailureView
            // as navigation parameters.
            return _navigationService.NavigateAsync<PermissionFailureView>(parameters, false, false);
        } 
    }
}
