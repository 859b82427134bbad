/*
 * Wraps the created callout as data.callout; both levels may be null.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CreateIncidentResponse
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Callout callout { get; set; }
    }
}
