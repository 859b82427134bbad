/*
 * Data shape for a panic assist callout: flat status, verification, acknowledgement and ownership
 * fields, lookup ids, and nested location, customer and source objects.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class IncidentCreatedCallout
    {
        /// <summary>
        /// Scalar fields are nullable, so a value the JSON omits or sends as null stays null
        /// instead of becoming 0 or false.
        /// </summary>
        public Nullable<int> Id { get; set; }
        public Nullable<bool> CancelledByCustomer { get; set; }

        public string Status { get; set; }
        public Nullable<bool> Verified { get; set; }

        public string VerifiedBy { get; set; }
        /// <summary>
        /// Times are kept as raw strings and never parsed here, so their format is whatever the
        /// server sends.
        /// </summary>
        public string VerifiedAt { get; set; }
        public string ResolvedAt { get; set; }
        public string LoggedAt { get; set; }
        public string CreatedAt { get; set; }
        public string UpdatedAt { get; set; }
        public string LastUpdatedBy { get; set; }
        public Nullable<int> LastUpdatedByClientId { get; set; }
        public string Source { get; set; }
        public Nullable<bool> DispatchRequired { get; set; }
        public Nullable<bool> Acknowledged { get; set; }
        public string FirstAcknowledgedBy { get; set; }
        public string FirstAcknowledgedAt { get; set; }
        public Nullable<bool> Owned { get; set; }
        public string OwnedBy { get; set; }
        public string OwnedAt { get; set; }
        public Nullable<int> MessageId { get; set; }
        public Nullable<int> CalloutClassificationId { get; set; }
        public Nullable<int> CalloutLocationTypeId { get; set; }
        public Nullable<bool> InternalTest { get; set; }
        public Nullable<int> ResponseTypeId { get; set; }
        public Nullable<int> ParentCalloutId { get; set; }
        public Nullable<int> RegionId { get; set; }
        public Nullable<bool> InCoverage { get; set; }

        public Nullable<int> CustomerId { get; set; }
        public Location Location { get; set; }
        /// <summary>
        /// Elements are untyped objects, so readers must inspect or cast them themselves.
        /// </summary>
        public ICollection<object> CalloutResponderInRanges { get; set; }
        public CustomerObject Customer { get; set; }
        public CustomerCalloutSourceResponseObject CustomerSource { get; set; }
    }
}
