using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    /// <summary>
    /// Whether armed response and medical help reach a location, with the areas each covers.
    /// </summary>
    public class CoverageAreasResult
    {
        public bool IsArmedResponseAvailable { get; set; }
        public bool IsMedicalAvailable { get; set; }
        public List<Polygon> Polygons { get; set; }
        public List<Polygon> ArmedPolygons { get; set; }
        public List<Polygon> MedicalPolygons { get; set; }
    }
}
