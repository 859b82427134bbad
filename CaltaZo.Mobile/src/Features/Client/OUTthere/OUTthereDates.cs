/*
 * Carries two calendar date lists, SelectableDates and UsedDates, as a plain data holder.
 */
using CaltaZo.Mobile.Controls.Calendar;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class OUTthereDates
    {
        public List<CalendarDate> SelectableDates { get; set; }

        public List<CalendarDate> UsedDates { get; set; }
    }
}
