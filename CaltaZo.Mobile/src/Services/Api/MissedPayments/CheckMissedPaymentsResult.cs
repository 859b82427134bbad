/*
 * Wraps the list of missed payments that a check returns.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.MissedPayments
{
    public class CheckMissedPaymentsResult
    {
        public List<MissedPayment> MissedPayments { get; set; }
    }
}
