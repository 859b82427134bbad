/*
 * Batch of tag results with an Errors list of untyped objects; either collection may be null.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventTagResults
    {
        public ICollection<CalloutEventTag> CalloutEventTagResults1 { get; set; }

        public ICollection<Object> Errors { get; set; }
    }
}
