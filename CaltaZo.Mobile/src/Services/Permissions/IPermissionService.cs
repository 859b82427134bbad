/*
 * Checks or requests any Xamarin.Essentials permission chosen by type argument, and each
 * permission class needs a parameterless constructor.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Permissions
{
    public interface IPermissionService
    {
        Task<Xamarin.Essentials.PermissionStatus> CheckPermissionStatus<T>() where T : Xamarin.Essentials.Permissions.BasePermission, new();
        Task<Xamarin.Essentials.PermissionStatus> RequestPermission<T>() where T : Xamarin.Essentials.Permissions.BasePermission, new();
    }
}
