using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels
{
    public class GetPanicAssistanceEventRequest
    {
        public Guid AuthCode { get; set; }
        public int AuraIncidentId { get; set; }
    }
}
