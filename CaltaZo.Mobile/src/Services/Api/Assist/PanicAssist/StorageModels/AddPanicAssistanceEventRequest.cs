using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels
{
    /// <summary>
    /// Records a panic callout against the user; the payloads are the raw request and reply.
    /// </summary>
    public class AddPanicAssistanceEventRequest
    {
        public Guid AuthCode { get; set; }
        public int AuraIncidentId { get; set; }
        public string RequestPayload { get; set; }
        public string AuraResponsePayload { get; set; }
    }
}
