/*
 * Callout record nested in CreateIncidentResponse's data; Id is a nullable double, Status a raw
 * string, and each flag stays null when its key is absent.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class Callout
    {
        public double? Id { get; set; }
        public string Status { get; set; }
        public bool? CancelledByCustomer { get; set; }
        public bool? DispatchRequired { get; set; }
        public bool? InternalTest { get; set; }
        public Customer Customer { get; set; }
        public ICollection<IncidentInformationObject> IncidentInformation {get;set;}
    }
}
