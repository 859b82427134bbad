/*
 * Requests a Xamarin.Essentials permission, with a separate path for iOS 14 and later.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers
{
    public static class PermissionsHelper
    {
        public static async Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : Permissions.BasePermission, new()
        {
            if (Device.RuntimePlatform == Device.iOS && DeviceInfo.Version.Major >= 14)
            {
                var finalResult = PermissionStatus.Denied;
                
                // On iOS 14+ the request is started without awaiting it. The status is then polled
                // every 50 ms until it is no longer Unknown, and that status is returned. Other
                // platforms await the request directly.
                Permissions.RequestAsync<TPermission>();
            
                while ((finalResult = await Permissions.CheckStatusAsync<TPermission>()) == PermissionStatus.Unknown)
                {
                    await Task.Delay(50);
                }

                return finalResult;
            }
            
            return await Permissions.RequestAsync<TPermission>();
        }
    }
}
