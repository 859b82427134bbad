/*
 * A responder's route held as one Points string, left unparsed.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class ResponderRoute
    {
        public string Points { get; set; }
    }
}
