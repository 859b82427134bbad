using System;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Xamarin.Forms.Maps;

namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistOverlayMap
{
    /// <summary>
    /// The coverage map: it keeps the last coverage areas it was given (CoverageAreas) and raises
    /// them, like every move, for the platform map to draw.
    /// </summary>
    public class PanicAssistOverlayMap : Xamarin.Forms.Maps.Map
    {
        public CoverageAreasResult CoverageAreas { get; private set; }

        public event EventHandler<MoveToRegionEventArgs> MoveToRegionEvent;

        public event EventHandler<RenderCoverageAreasEventArgs> RenderCoverageAreasEvent;

        public new void MoveToRegion(MapSpan mapSpan) => MoveToRegion(mapSpan, true);

        public void MoveToRegion(MapSpan mapSpan, bool animated)
        {
            base.MoveToRegion(mapSpan);
            MoveToRegionEvent?.Invoke(this, new MoveToRegionEventArgs(mapSpan, animated));
        }

        public void RenderCoverageAreas(CoverageAreasResult coverageAreas)
        {
            CoverageAreas = coverageAreas;
            RenderCoverageAreasEvent?.Invoke(this, new RenderCoverageAreasEventArgs(coverageAreas));
        }
    }
}
