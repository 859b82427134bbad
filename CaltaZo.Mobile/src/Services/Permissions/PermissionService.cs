/*
 * Forwards permission checks and requests for any Xamarin.Essentials permission type to the static
 * Permissions API. This lets callers such as MediaService work through IPermissionService instead
 * of the static API.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace CaltaZo.Mobile.Services.Permissions
{
    public class PermissionService : IPermissionService
    {
        public async Task<PermissionStatus> CheckPermissionStatus<T>() where T : BasePermission, new()
        {
            return await CheckStatusAsync<T>();
        }

        public async Task<PermissionStatus> RequestPermission<T>() where T : BasePermission, new()
        {
            return await RequestAsync<T>();
        }
    }
}
