/*
 * Variant of CalloutEvent with double ids and a plain collection of CalloutEventTagsObject,
 * without the event-type object.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventsObject
    {
        public Double? Id { get; set; }

        public Double? CalloutId { get; set; }

        public Double? CalloutEventTypeId { get; set; }

        public string CreatedBy { get; set; }

        public string CreatedAt { get; set; }

        public string UpdatedAt { get; set; }

        public Event Event { get; set; }

        /// <summary>
        /// Stays null if the key is absent; an empty JSON array gives an empty collection.
        /// </summary>
        public ICollection<CalloutEventTagsObject> CalloutEventTags { get; set; }
    }
}
