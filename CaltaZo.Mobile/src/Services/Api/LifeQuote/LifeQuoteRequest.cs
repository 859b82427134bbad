/*
 * Inputs posted for a life premium calculation. The types of HighestEducationLevel, Gender and
 * SmokingStatus match the codes in LifeQuoteLookups.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.LifeQuote
{
    public class LifeQuoteRequest
    {
        public Guid CorrelationId { get; set; }

        public DateTime EffectiveDate { get; set; }

        public decimal PreTaxAnnualIncome { get; set; }

        public int HighestEducationLevel { get; set; }

        public string SmokingStatus { get; set; }

        public decimal SumAssured { get; set; }

        public string Gender { get; set; }

        public int Age { get; set; }

        public decimal Weight { get; set; }

        public decimal Height { get; set; }
    }
}
