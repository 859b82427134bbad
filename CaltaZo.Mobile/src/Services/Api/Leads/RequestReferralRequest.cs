/*
 * Body for a referral lead with several products. It carries FromContacts where the quote request
 * has the UpdateDetails flag.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class RequestReferralRequest
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public IEnumerable<string> Products { get; set; }
        public string MobilePrefix { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public bool FromContacts { get; set; }
    }
}
