/*
 * Holds a LadyAtOUT risk: an address split into street, suburb, postal code and province, a
 * decimal premium, and the insured persons, each with a title, a name and a surname.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class LadyAtOUTInformation
    {
        public string Suburb { get; set; }
        public string RiskDescription { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public decimal Premium { get; set; }
        public string Province { get; set; }
        public IEnumerable<LadyInformation> Persons { get; set; }
    }
    
    public class LadyInformation
    {
        public string InsuredPersonTitle { get; set; }
        public string InsuredPersonName { get; set; }
        public string InsuredPersonSurname { get; set; }
        /// <summary>
        /// Nullable, so a person may come without a date of birth.
        /// </summary>
        public DateTimeOffset? InsuredPersonDOB { get; set; }
    }
}
