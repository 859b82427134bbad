/*
 * Location for CustomerCalloutObject: coordinates as strings, and an int accuracy that defaults to
 * zero.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutLocationObject
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Int32 Accuracy { get; set; }
    }
}
