/*
 * Describes one kind of callout event with display text, a colour and an icon URL; every field is
 * nullable or a string, so any may be missing.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventType
    {
        public int? Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Colour { get; set; }
        public string IconUrl { get; set; }
        public bool? ShouldFilterBySupplier { get; set; }
        public string UpdatedAt { get; set; }
        public string CreatedAt { get; set; }
    }
}
