/*
 * Bundles a location update reply and a collection of callout events into a single update payload.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class PanicAssistUpdateEventPayload
    {
        public LocationUpdateReturnCalloutResponse LocationUpdateReturnCalloutResponse { get; set; }
        public ICollection<CalloutEvent> CalloutEvents { get; set; }
    }
}
