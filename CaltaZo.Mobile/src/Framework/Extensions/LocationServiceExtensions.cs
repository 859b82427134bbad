/*
 * Gets the user's current position from an ILocationService. It checks permission and requests it
 * if the check fails, with the permission level chosen by DeviceHelper. It then reads a position
 * only when permission is held and the service is enabled. It returns null when permission is
 * denied, location is off, or the read throws, and logs the error in that case.
 */
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Location;
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Extensions
{
    public static class LocationServiceExtensions
    {
        /// <summary>
        /// Tries to get the current position of the user
        /// </summary>
        public static async Task<Position> GetLocation(this ILocationService locationService)
        {
            Position coords = null;

            var permissionGiven = await locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

            if (!permissionGiven)
            {
                // The request's answer replaces the failed check, so a granted request lets the
                // read go ahead.
                permissionGiven = await locationService.RequestPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());
            }

            if (permissionGiven && locationService.IsEnabled)
            {
                try
                {
                    return await locationService.GetPositionAsync(50, TimeSpan.FromSeconds(10));
                }
                catch (Exception exc)
                {
                    Serilog.Log.Error(exc, "Error getting user's location");

                    return null;
                }
            }

            return coords;
        }
    }
}
