/*
 * Result of a document send, giving overall success, a message and a status, and the recipient
 * email addresses that succeeded or failed.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Documents
{
    public class DocumentResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public SubmissionStatus Status { get; set; }

        public List<string> SuccessfulEmailAddresses { get; set; }

        public List<string> FailedEmailAddresses { get; set; }
    }
}
