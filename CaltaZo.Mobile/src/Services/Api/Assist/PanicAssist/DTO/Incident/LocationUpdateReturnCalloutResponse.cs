/*
 * A message string plus the Callout object returned for a location update.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class LocationUpdateReturnCalloutResponse
    {
        public string Message { get; set; }
        public Callout Callout { get; set; }
    }
}
