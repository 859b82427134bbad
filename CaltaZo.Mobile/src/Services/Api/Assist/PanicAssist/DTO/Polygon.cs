/*
 * A shape given as a list of Coordinate points, null until assigned.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Polygon
    {
        public List<Coordinate> Coordinates { get; set; }
    }
}
