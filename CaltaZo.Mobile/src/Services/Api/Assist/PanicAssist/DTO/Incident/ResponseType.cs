/*
 * Lookup pair of a nullable numeric id and its text value.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class ResponseType
    {
        public double? Id { get; set; }
        public string Value { get; set; }
    }
}
