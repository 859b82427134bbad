/*
 * Holds a pet policy's upcoming payments, plus an optional bonus date and amount. Each payment
 * pairs a date with an amount kept as a string.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public class GetPetUpcomingCollectionResponse
    {
        public List<NextPetPolicyPaymentResponse> NextPolicyPayments { get; set; }
        public DateTime? OutbonusDate { get; set; }
        public decimal? OutbonusAmount { get; set; }
    }

    public class NextPetPolicyPaymentResponse
    {
        public DateTime PaymentDate { get; set; }
        public string Amount { get; set; }
    }
}
