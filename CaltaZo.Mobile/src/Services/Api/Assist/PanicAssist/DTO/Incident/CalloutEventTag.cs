/*
 * A tag attached to one callout event, linked by CalloutEventId and typed by CalloutEventTagType;
 * its timestamps stay strings.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventTag
    {
        public int? Id { get; set; }

        public int? CalloutEventId { get; set; }

        public int? CalloutEventTagId { get; set; }

        public string UpdatedAt { get; set; }

        public string CreatedAt { get; set; }

        public CalloutEventTagType CalloutEventTagType { get; set; }
    }
}
