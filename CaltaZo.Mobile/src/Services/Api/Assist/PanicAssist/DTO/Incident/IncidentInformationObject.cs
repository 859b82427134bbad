/*
 * Summary of one incident: id, status, creation time, details, classification and type lookups,
 * current location, dispatch data and its callout events.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class IncidentInformationObject
    {
        /// <summary>
        /// Ids here are nullable doubles, unlike the int ids in IncidentCreatedCallout.
        /// </summary>
        public double? CalloutId { get; set; }
        public string Status { get; set; }
        public string CreatedAt { get; set; }
        public string IncidentDetails { get; set; }

        public CalloutClassification CalloutClassification { get; set; }

        public ResponseType ResponseType { get; set; }

        public TypeOfEmergency TypeOfEmergency { get; set; }

        public Incidentcategory Incidentcategory { get; set; }

        public CalloutLocation CalloutCurrentLocation { get; set; }

        public DispatchInformation DispatchInformation { get; set; }

        public ICollection<CalloutEventsObject> CalloutEvents { get; set; }
    }
}
