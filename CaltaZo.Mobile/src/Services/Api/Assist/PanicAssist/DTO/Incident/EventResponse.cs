/*
 * Pairs one callout event with the results of tagging it.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class EventResponse
    {
        public SingleCalloutEvent CalloutEvent { get; set; }

        public CalloutEventTagResults CalloutEventTags { get; set; }
    }
}
