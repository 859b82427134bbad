/*
 * Request body for sending client documents: the document, facility, letter type, risk and date
 * range, plus the recipients it goes to.
 */
using CaltaZo.Mobile.Features.Client.Documents;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Documents
{
    public class DocumentRequest
    {
        /// <summary>
        /// Defaults to a fixed product code unless the caller sets another one.
        /// </summary>
        public string ProductCode { get; set; } = "OUM";

        public string DocumentType { get; set; }

        public string FacilityNumber { get; set; }

        public string LetterType { get; set; }

        public string RiskKey { get; set; }

        public string SelectedStartDate { get; set; }

        public string SelectedEndDate { get; set; }

        public List<Recipient> Recipients { get; set; }
    }
}
