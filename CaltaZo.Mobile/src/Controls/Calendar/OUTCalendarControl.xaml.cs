/*
 * Configures the inner Calendar element from the constructor's arguments, then calls its Init, and
 * passes the calendar's date selections on to the caller through SelectedDateEvent.
 */
using CaltaZo.Mobile.Helpers;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Calendar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OUTCalendarControl
    {
        public event Action<List<CalendarDate>> SelectedDateEvent;

        public OUTCalendarControl(DateTime? selectedDate = null, int selectionRange = 1, DateTime? startDate = null,
            List<CalendarDate> selectableDates = null, List<CalendarDate> usedDates = null, bool leftArrowIsVisibile = true,
            bool rightArrowIsVisible = true)
        {
            InitializeComponent();

            Calendar.SelectableDates = selectableDates;
            Calendar.UsedDates = usedDates;
            Calendar.SelectionRange = selectionRange;

            // Start and selected dates are assigned only when given, so otherwise the calendar
            // keeps whatever values it already has.
            if (startDate != null)
                Calendar.StartDate = startDate.Value;

            if (selectedDate != null)
                Calendar.SelectedDate = selectedDate.Value;

            Calendar.LeftArrowIsVisible = leftArrowIsVisibile;
            Calendar.RightArrowIsVisible = rightArrowIsVisible;

            // Init is called only after every property above is assigned, so it sees the final
            // configuration.
            Calendar.Init();
        }

        /// <summary>
        /// Passes the selected-date list on unchanged; if nobody has subscribed, the selection is
        /// dropped.
        /// </summary>
        private void Handle_SelectedDateEvent(List<CalendarDate> obj)
        {
            SelectedDateEvent?.Invoke(obj);
        }
    }
}
