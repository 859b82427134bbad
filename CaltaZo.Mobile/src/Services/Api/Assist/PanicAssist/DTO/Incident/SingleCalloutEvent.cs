/*
 * One callout event, holding its ids, nested Event and type objects, author and string timestamps.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class SingleCalloutEvent
    {
        /// <summary>
        /// Fixes the JSON name to Id, whatever naming rules the serializer settings apply.
        /// </summary>
        [JsonProperty("Id")]
        public int? Id { get; set; }
        public int? CalloutId { get; set; }
        public int? CalloutEventTypeId { get; set; }
        public Event Event { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedAt { get; set; }
        public string CreatedAt { get; set; }
        public CalloutEventType CalloutEventType { get; set; }
    }
}
