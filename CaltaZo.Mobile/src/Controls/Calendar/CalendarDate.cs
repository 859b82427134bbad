using System;
namespace CaltaZo.Mobile.Controls.Calendar
{
    /// <summary>
    /// CalendarDate
    /// </summary>
    public class CalendarDate
    {
        /// <summary>
        /// IsOutsideMonth
        /// </summary>
        public bool IsOutsideMonth { get; set; }

        /// <summary>
        /// The date and time.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// IsSelectable
        /// </summary>
        public bool IsSelectable { get; set; }

        /// <summary>
        /// DateType
        /// </summary>
        public DateType DateType { get; set; }

        /// <summary>
        /// Constructor for CalendarDate.
        /// </summary>
        public CalendarDate()
        {
        }

        /// <summary>
        /// Constructor for CalendarDate.
        /// </summary>
        public CalendarDate(DateTime dateTime, DateType dateType = DateType.Regular)
        {
            // The optional dateType defaults to Regular, and IsOutsideMonth and IsSelectable are
            // left false here, so a date built this way counts as inside the month but not
            // selectable until the caller sets them.
            DateTime = dateTime;
            // The parameterless constructor sets nothing, so DateTime stays at DateTime.MinValue
            // and DateType at its default enum value.
            DateType = dateType;
        }
    }
}
