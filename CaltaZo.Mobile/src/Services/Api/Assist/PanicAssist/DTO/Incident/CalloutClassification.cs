/*
 * Pairs an Id with a display value; the Id is a nullable double.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutClassification
    {
        public double? Id { get; set; }
        public string Value { get; set; }
    }
}
