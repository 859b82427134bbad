/*
 * Event data that carries the user's geolocator Position. It is set once in the constructor and
 * only read after that.
 */
using Plugin.Geolocator.Abstractions;
using System;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class UserLocationsUpdatedEventArgs : EventArgs
    {
        public Position UserLocation { get; }

        public UserLocationsUpdatedEventArgs(Position userLocation)
        {
            UserLocation = userLocation;
        }
    }
}
