/*
 * Body for a quote lead. Unlike the amendment and claim requests, it names several products
 * through an enumerable.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class RequestQuoteRequest
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public IEnumerable<string> Products { get; set; }
        public string MobilePrefix { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public bool UpdateDetails { get; set; }
    }
}
