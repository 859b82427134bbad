/*
 * Checks and requests the media permission, returning Xamarin.Essentials status values.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Permissions
{
    public interface IMediaPermission
    {
        Task<PermissionStatus> CheckStatusAsync();
        Task<PermissionStatus> RequestAsync();
    }
}
