/*
 * Reports a dismissed callout; both fields stay null when their keys are absent.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutDismissedResponse
    {
        public double? CalloutId { get; set; }
        public Boolean? CancelledByUser { get; set; }
    }
}
