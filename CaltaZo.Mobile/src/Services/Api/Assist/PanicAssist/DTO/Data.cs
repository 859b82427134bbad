/*
 * Middle layer between CreateIncidentResponse and the Callout it wraps.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Data
    {
        public Callout callout { get; set; }
    }
}
