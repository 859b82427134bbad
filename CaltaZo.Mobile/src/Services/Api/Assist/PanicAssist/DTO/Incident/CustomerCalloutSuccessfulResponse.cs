/*
 * Success reply holding a message and the created callout.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CustomerCalloutSuccessfulResponse
    {
        public string Message { get; set; }

        public IncidentCreatedCallout Callout { get; set; }
    }
}
