/*
 * Pairs a source label with an event text, both plain strings.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class Comments
    {
        public string Source { get; set; }
        public string Event { get; set; }

    }
}
