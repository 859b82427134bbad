/*
 * One event on a callout: Event carries the body, CalloutEventType describes its kind, and
 * CalloutEventTags holds the attached tags.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEvent
    {
        public int? Id { get; set; }
        public int? CalloutId { get; set; }
        public int? CalloutEventTypeId { get; set; }
        public Event Event { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Timestamps stay unparsed strings.
        /// </summary>
        public string UpdatedAt { get; set; }
        public string CreatedAt { get; set; }
        public CalloutEventType CalloutEventType { get; set; }
        public CalloutEventTags CalloutEventTags { get; set; }
    }
}
