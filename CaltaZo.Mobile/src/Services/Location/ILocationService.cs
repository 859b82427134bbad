/*
 * Wraps device location: it checks and requests permission, optionally the always-on kind, gets
 * one-off and last known positions, and looks up an address. While listening, readings and
 * failures arrive through the PositionUpdate and PositionError events.
 */
using Plugin.Geolocator.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Location
{
    public interface ILocationService
    {
        bool IsEnabled { get; }
        bool PermissionPrompted { get; }

        event EventHandler<PositionEventArgs> PositionUpdate;
        event EventHandler<PositionErrorEventArgs> PositionError;

        Task<bool> CheckPermissionsAsync(bool requireAlwaysPermission);
        Task<bool> ShouldRequestPermissionsAsync(bool requireAlwaysPermission);
        Task<string> GetAddress(Position position);
        /// <summary>
        /// A null timeout or token leaves that choice to the implementation.
        /// </summary>
        Task<Position> GetPositionAsync(double desiredAccuracy, TimeSpan? timeout = null, CancellationToken? cancellationToken = null);
        Task StartListeningForLocation();
        Task StopListeningForLocation();
        Task<bool> RequestPermissionsAsync(bool requireAlwaysPermission);
        Task<Position> GetLastKnownPosition();
        Task<(Position Position, string Address)> GetPositionAndAddress();
    }
}
