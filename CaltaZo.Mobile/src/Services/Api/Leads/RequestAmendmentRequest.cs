/*
 * Body for an amendment lead: contact details, a single product, and an UpdateDetails flag.
 */
namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class RequestAmendmentRequest
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Product { get; set; }
        public string MobilePrefix { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public bool UpdateDetails { get; set; }
    }
}
