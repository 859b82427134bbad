/*
 * Result of a date check: a start and end date, a day count, and a conflict flag.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class DateValidationResult
    {
        public int NoOfDays { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public bool DateConflict { get; set; }
    }
}
