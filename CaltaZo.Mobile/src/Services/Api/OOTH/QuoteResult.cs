/*
 * Holds a quote reply: optional premium and excess, underwriting messages, a submission status and
 * message, reference numbers, SumOUTsured and AcceptParameters.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class QuoteResult
    {
        public decimal? Premium { get; set; }
        public decimal? Excess { get; set; }
        public string[] UnderwritingMessages { get; set; }
        /// <summary>
        /// Unlike in AddItemResult, this status is not nullable, so a missing value reads as the
        /// enum's default.
        /// </summary>
        public SubmissionStatus Status { get; set; }
        public string SubmissionMessage { get; set; }
        public String MessageNumber { get; set; }
        public decimal SumOUTsured { get; set; }
        public OthItemParameters AcceptParameters { get; set; }
        public string OTNumber { get; set; }
    }
}
