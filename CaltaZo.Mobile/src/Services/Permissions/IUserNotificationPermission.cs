/*
 * Checks and requests the user notification permission, returning Xamarin.Essentials status
 * values.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Permissions
{
    public interface IUserNotificationPermission
    {
        Task<PermissionStatus> CheckStatusAsync();
        Task<PermissionStatus> RequestAsync();
    }
}
