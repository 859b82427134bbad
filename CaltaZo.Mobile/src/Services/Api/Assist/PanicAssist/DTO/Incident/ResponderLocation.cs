/*
 * Responder position; latitude and longitude are strings while accuracy is a nullable double, so
 * callers parse coordinates themselves.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class ResponderLocation
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double? Accuracy { get; set; }
        public string Provider { get; set; }
        public string Region { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
    }
}
