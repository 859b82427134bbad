using System;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;

namespace CaltaZo.Mobile.Controls.Aura.Map
{
    /// <summary>
    /// The coverage areas a coverage map was asked to draw.
    /// </summary>
    public class RenderCoverageAreasEventArgs : EventArgs
    {
        public RenderCoverageAreasEventArgs(CoverageAreasResult coverageAreas)
        {
            CoverageAreas = coverageAreas;
        }

        public CoverageAreasResult CoverageAreas { get; }
    }
}
