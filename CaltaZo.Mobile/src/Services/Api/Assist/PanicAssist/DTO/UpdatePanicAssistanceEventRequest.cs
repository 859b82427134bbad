/*
 * Request to update a panic-assistance event, keyed by Guid AuthCode and incident id, with a
 * status and a raw response payload string.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class UpdatePanicAssistanceEventRequest
    {
        public Guid AuthCode { get; set; }
        public string Status { get; set; }
        public int AuraIncidentId { get; set; }
        public string AuraResponsePayload { get; set; }
    }
}
