/*
 * Carries one cover application's state between pages. GetCoverViewModel fills CoverAmount,
 * NoOfDays, Premium, RatesLookup and a fresh Beneficiary when a rate matches, then passes the
 * object under the navigation key "OUTthereInformation".
 */
using System;
using CaltaZo.Mobile.Services.Api.Policy;
using Plugin.Media.Abstractions;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class OUTthereInformation
    {
        /// <summary>
        /// Full currency units, already scaled by 100000 from the slider value.
        /// </summary>
        public decimal CoverAmount { get; set; }

        public DateTimeOffset StartDate { get; set; }

        public int NoOfDays { get; set; }

        public decimal Premium { get; set; }

        public string Relationship { get; set; }

        public OUTthereBeneficiary Beneficiary { get; set; }

        public string PolicyCode { get; set; }

        public string PaymentURL { get; set; }

        public string CompletedURL { get; set; }

        public string CancelledURL { get; set; }

        public OUTthereLookup RatesLookup { get; set; }

        public MediaFile FirstImage { get; set; }

        public MediaFile SecondImage { get; set; }

        public bool SendEmailToBeneficiary { get; set; }

        public DateTime ValidStartDate { get; set; }

        public DateTime ValidEndDate { get; set; }

        public PolicyStatus Status { get; set; }
    }
}
