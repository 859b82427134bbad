/*
 * Insurer lookup response: a list of code-and-name companies, plus a numeric return status, a
 * return message and a reference number.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Lookup.Model
{
    public class InsuranceCompanyLookupResponseModel
    {
        public List<Company> InsuranceCompanies { get; set; }
        public int ReturnStatus { get; set; }
        public string ReturnMessage { get; set; }
        public string ReferenceNumber { get; set; }
    }

    public class Company
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
