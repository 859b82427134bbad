/*
 * Holds the server's reply to adding an item: the risk key, the next submission amount, date and
 * prorata message, an OT number, and an optional submission status and message.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class AddItemResult
    {
        public string RiskKey { get; set; }
        public string NextProrataMsg { get; set; }
        public decimal NextSubmissionAmount { get; set; }
        public string OTNumber { get; set; }
        public DateTime NextSubmissionDate { get; set; }
        public SubmissionStatus? Status { get; set; }
        public string SubmissionMessage { get; set; }
    }
}
