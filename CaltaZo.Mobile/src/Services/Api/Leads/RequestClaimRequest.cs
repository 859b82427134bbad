/*
 * Body for a claim lead: the same contact fields and UpdateDetails flag as the amendment request,
 * plus a personal claim type and notes.
 */
namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class RequestClaimRequest
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Product { get; set; }
        public string MobilePrefix { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public bool UpdateDetails { get; set; }
        public string PersonalClaimType { get; set; }
        public string Notes { get; set; }
    }
}
