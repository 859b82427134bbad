/*
 * Carries the details for creating a message: the customer's identity, title, names and contact
 * details, the policy, product and project codes, the query type and subtype, and free-text notes,
 * all as strings.
 */
namespace CaltaZo.Mobile.Services.Api.Messages
{
    public class CreateMessageRequestModel
    {
        public string Notes { get; set; }
        public string IdentityNumber { get; set; }
        public string PolicyNumber { get; set; }
        public string CustomerTitle { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerSurname { get; set; }
        public string MobileCode { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public string QuerySubType { get; set; }
        public string ProductCode { get; set; }
        public string ProjectCode { get; set; }
        public string QueryType { get; set; }
    }
}
