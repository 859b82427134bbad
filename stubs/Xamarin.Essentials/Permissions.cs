// Stand-in for Xamarin.Essentials.Permissions: each permission answers with the status set for it
// (what the person chose in the system prompt), granted when nothing was set.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        /// <summary>
        /// The answer per permission type (for example typeof(Permissions.Camera)); a type not in here is granted.
        /// </summary>
        public static Dictionary<Type, PermissionStatus> Statuses { get; } = new Dictionary<Type, PermissionStatus>();

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(StatusOf(GetType()));

            public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(StatusOf(GetType()));
        }

        public class Camera : BasePermission
        {
        }

        public class ContactsRead : BasePermission
        {
        }

        public class LocationAlways : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        private static PermissionStatus StatusOf(Type permission)
        {
            lock (Statuses)
            {
                return Statuses.TryGetValue(permission, out var status) ? status : PermissionStatus.Granted;
            }
        }
    }
}
