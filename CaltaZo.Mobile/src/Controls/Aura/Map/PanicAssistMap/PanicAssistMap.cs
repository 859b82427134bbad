using System;
using System.Collections.ObjectModel;
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap
{
    /// <summary>
    /// The map behind panic assistance. Besides the plain pins it holds PanicAssistMapPins with
    /// their own images, and every move is also raised as MoveToRegionEvent for the platform map.
    /// </summary>
    public class PanicAssistMap : Xamarin.Forms.Maps.Map
    {
        public ObservableCollection<PanicAssistMapPin> PanicAssistMapPins { get; } = new ObservableCollection<PanicAssistMapPin>();

        public event EventHandler<MoveToRegionEventArgs> MoveToRegionEvent;

        public new void MoveToRegion(MapSpan mapSpan) => MoveToRegion(mapSpan, true);

        public void MoveToRegion(MapSpan mapSpan, bool animated)
        {
            base.MoveToRegion(mapSpan);
            MoveToRegionEvent?.Invoke(this, new MoveToRegionEventArgs(mapSpan, animated));
        }
    }
}
