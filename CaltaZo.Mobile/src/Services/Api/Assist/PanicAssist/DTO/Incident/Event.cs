/*
 * Event payload: a text body, an optional supplier id and a role string.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class Event
    {
        public string Body { get; set; }
        public int? SupplierId { get; set; }
        public string Role { get; set; }
    }
}
