/*
 * Holds the same fields as CalloutEventTag in a different order, and is the element type of
 * CalloutEventsObject.CalloutEventTags.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventTagsObject
    {
        public int? Id { get; set; }

        public int? CalloutEventId { get; set; }

        public int? CalloutEventTagId { get; set; }

        public string CreatedAt { get; set; }

        public string UpdatedAt { get; set; }

        public CalloutEventTagType CalloutEventTagType { get; set; }
    }
}
