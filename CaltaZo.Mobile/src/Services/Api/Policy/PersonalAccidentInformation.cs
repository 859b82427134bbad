/*
 * Holds a personal accident risk: an optional start date, one premium for the whole risk, and the
 * covered persons, each with an optional birth date, a full name and their own sum insured.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class PersonalAccidentInformation
    {
        public DateTimeOffset? RiskStartDate { get; set; }

        public IEnumerable<Person> Persons { get; set; }

        public decimal Premium { get; set; }
    }
    
    public class Person
    {
        public DateTimeOffset? DateOfBirth { get; set; }

        public decimal TotalSumInsured { get; set; }

        public string FullName { get; set; }
    }
}
