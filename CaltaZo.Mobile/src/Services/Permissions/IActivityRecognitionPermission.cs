/*
 * Checks and requests the activity recognition permission, returning Xamarin.Essentials status
 * values.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Permissions
{
    public interface IActivityRecognitionPermission
    {
        Task<PermissionStatus> CheckStatusAsync();
        Task<PermissionStatus> RequestAsync();
    }
}
