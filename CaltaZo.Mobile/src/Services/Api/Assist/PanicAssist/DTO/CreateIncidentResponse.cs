/*
 * Outer response wrapper whose data property holds the nested callout.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class CreateIncidentResponse
    {
        public Data data { get; set; }
    }
}
