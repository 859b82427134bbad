/*
 * Plain response data: a message number, a reason and a list of entries from the WorkingHours
 * namespace.
 */
using CaltaZo.Mobile.Services.Api.WorkingHours;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class IncorrectContactDetailsResponse
    {
        public string MessageNumber { get; set; }

        public string Reason { get; set; }

        public List<WorkingHours.WorkingHours> WorkingHours { get; set; }
    }
}
