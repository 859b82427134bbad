/*
 * Data holder for a callout that sits under Data inside CreateIncidentResponse and has no logic.
 * The fields typed object have no fixed shape, so they take whatever value is assigned to them,
 * including null.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Callout
    {
        public bool cancelledByCustomer { get; set; }
        public string status { get; set; }
        public int id { get; set; }
        public int customerId { get; set; }
        public int calloutClassificationId { get; set; }
        public string requestType { get; set; }
        public System.DateTime loggedAt { get; set; }
        public string source { get; set; }
        public System.DateTime updatedAt { get; set; }
        public System.DateTime createdAt { get; set; }
        public object lastUpdatedBy { get; set; }
        public object lastUpdatedByClientId { get; set; }
        public object resolvedAt { get; set; }

        public object verified { get; set; }
        public object verifiedBy { get; set; }
        public object verifiedAt { get; set; }
    }
}
