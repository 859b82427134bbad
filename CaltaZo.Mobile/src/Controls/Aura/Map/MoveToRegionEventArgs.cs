using System;
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Controls.Aura.Map
{
    /// <summary>
    /// The region a panic-assistance map was asked to show, for the platform map to move its camera.
    /// </summary>
    public class MoveToRegionEventArgs : EventArgs
    {
        public MoveToRegionEventArgs(MapSpan mapSpan, bool animated)
        {
            MapSpan = mapSpan;
            Animated = animated;
        }

        public MapSpan MapSpan { get; }
        public bool Animated { get; }
    }
}
