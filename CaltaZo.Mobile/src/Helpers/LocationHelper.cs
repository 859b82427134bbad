/*
 * Reports whether both location and activity-recognition permissions are in place. The location
 * status comes from ILocationService, using DeviceHelper's rule for whether "always" access is
 * needed. Activity recognition is requested only when local settings show a SmartDrive
 * registration and it is not yet granted.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers
{
    public static class LocationHelper
    {
        public static async Task<bool> EnsureLocationPermissionsCorrect(ILocationService locationService,
             IActivityRecognitionPermission activityRecognitionPermission, ILocalAppSettings localAppSettings)
        {
            var hasLocationPermission =
                await locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

            var activityPermissionStatus = await activityRecognitionPermission.CheckStatusAsync();
            if (localAppSettings.IsRegisteredForSmartDrive && 
                activityPermissionStatus != PermissionStatus.Granted)
            {
                activityPermissionStatus = await activityRecognitionPermission.RequestAsync();
            }

            // && binds tighter than ||. So this holds when the user is not registered, when the
            // permission is granted, or on Android below major version 10 whatever the status.
            var hasActivityRecognitionPermission = (!localAppSettings.IsRegisteredForSmartDrive 
                || activityPermissionStatus == PermissionStatus.Granted 
                || Device.RuntimePlatform == Device.Android 
                && DeviceInfo.Version.Major < 10);

            // Both must hold; missing location permission returns false even if activity
            // recognition is fine.
            return hasLocationPermission && hasActivityRecognitionPermission;
        }
    }
}
