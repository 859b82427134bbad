/*
 * Envelope returned for a panic-assistance event lookup: IsSuccessful and ResponseMessage report
 * the outcome, and PanicAssistanceResponseObject holds the event.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class GetPanicAssistanceEventResponse
    {
        public PanicAssistanceEventResult PanicAssistanceResponseObject { get; set; }
        public string ResponseMessage { get; set; }
        public bool IsSuccessful { get; set; }
    }

    public class PanicAssistanceEventResult
    {
        /// <summary>
        /// These are non-nullable, so absent values read as Guid.Empty and zero rather than null.
        /// </summary>
        public Guid AuthCode { get; set; }
        public int AuraCustomerId { get; set; }
        public int AuraIncidentId { get; set; }
        public string CalloutStatus { get; set; }
        public string RequestType { get; set; }
    }

    
}
