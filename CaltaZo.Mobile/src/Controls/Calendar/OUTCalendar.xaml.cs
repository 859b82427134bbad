/*
 * Draws a tappable month grid in which tapping a day highlights that day and the following days,
 * SelectionRange days in all. Init picks the month to show and sets the arrow visibility.
 * BuildCalendarUI then gets a 42-day list (the month padded with days from the months before and
 * after) from BuildPreviousCurrentNextMonthDateLists and BuildCalendarDateList, and turns it into
 * grid cells. Each cell's AutomationId holds its date and state, and SetSelectedDates matches
 * these ids to recolor cells and refill SelectedDates. Arrow taps move the shown month and rebuild
 * the grid, and the Done tap passes SelectedDates to SelectedDateEvent subscribers.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Calendar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OUTCalendar : ContentView
    {
        public static readonly BindableProperty DisableAllDatesProperty = BindableProperty.Create(nameof(DisableAllDates), typeof(bool), typeof(bool), false, BindingMode.TwoWay);
        public static readonly BindableProperty LeftArrowIsVisibleProperty = BindableProperty.Create(nameof(LeftArrowIsVisible), typeof(bool), typeof(bool), true, BindingMode.TwoWay);
        public static readonly BindableProperty RightArrowIsVisibleProperty = BindableProperty.Create(nameof(RightArrowIsVisible), typeof(bool), typeof(bool),  true, BindingMode.TwoWay);
        /// <summary>
        /// The DateTime.Now defaults here and below are evaluated once, when the class's static
        /// fields are initialized, not per control instance.
        /// </summary>
        public static readonly BindableProperty StartDateProperty = BindableProperty.Create(nameof(StartDate), typeof(DateTime), typeof(DateTime), DateTime.Now, BindingMode.TwoWay);
        public static readonly BindableProperty EndDateProperty = BindableProperty.Create(nameof(EndDate), typeof(DateTime), typeof(DateTime), DateTime.Now.AddDays(30), BindingMode.TwoWay);
        public static readonly BindableProperty DisplayedMonthProperty = BindableProperty.Create(nameof(DisplayedMonth), typeof(int), typeof(int), DateTime.Today.Month, BindingMode.TwoWay);
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(DateTime?), null, BindingMode.TwoWay);
        /// <summary>
        /// The propertyChanged callback keeps _selectionRange in step when the value arrives
        /// through SetValue, as with a binding, which does not run the wrapper setter below.
        /// </summary>
        public static readonly BindableProperty SelectionRangeProperty = BindableProperty.Create(nameof(SelectionRange), typeof(int), typeof(int),  1, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((OUTCalendar)b)._selectionRange = (int)n);

        /// <summary>
        /// Only its year and month are read when building the grid. Arrow taps move it, and Init
        /// moves it to the selected date's month unless the rebuild came from an arrow.
        /// </summary>
        DateTime _activeDisplayDateTime;
        DateTime _activeDisplayEndDateTime;
        DateTime? _currentDisplayDateTime;
        int _selectionRange;
        /// <summary>
        /// These hold the lists taken from SelectableDates and UsedDates. Once set, they keep
        /// applying to every later rebuild until new non-empty lists are supplied.
        /// </summary>
        List<CalendarDate> _selectableDates;
        List<CalendarDate> _usedDates;

        /// <summary>
        /// Read and then cleared at the next grid build. Set these before Init or an arrow tap to
        /// change which days are selectable or marked as used.
        /// </summary>
        public List<CalendarDate> UsedDates { get; set; }
        public List<CalendarDate> SelectableDates { get; set; }
        /// <summary>
        /// Rebuilt by each SetSelectedDates call. It holds only the days of the range that had a
        /// cell in the grid at that moment.
        /// </summary>
        public List<CalendarDate> SelectedDates { get; set; }

        public bool DisableAllDates
        {
            get { return (bool)GetValue(DisableAllDatesProperty); }
            set { SetValue(DisableAllDatesProperty, value); }
        }

        public bool LeftArrowIsVisible
        {
            get { return (bool)GetValue(LeftArrowIsVisibleProperty); }
            set
            {
                SetValue(LeftArrowIsVisibleProperty, value);
                // LeftArrow is the XAML element, so the arrow's visibility follows the property
                // only when this wrapper setter runs.
                LeftArrow.IsVisible = value;
            }
        }

        public bool RightArrowIsVisible
        {
            get { return (bool)GetValue(RightArrowIsVisibleProperty); }
            set
            {
                SetValue(RightArrowIsVisibleProperty, value);
                RightArrow.IsVisible = value;
            }
        }

        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set
            {
                SetValue(StartDateProperty, value);
                _activeDisplayDateTime = value;
            }
        }

        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set
            {
                SetValue(EndDateProperty, value);
            }
        }

        public DateTime? SelectedDate
        {
            get { return  (DateTime?)GetValue(SelectedDateProperty); }
            set
            {
                SetValue(SelectedDateProperty, value);
                _currentDisplayDateTime = value;
            }
        }

        public int SelectionRange
        {
            get { return (int)GetValue(SelectionRangeProperty); }
            set
            {
                SetValue(SelectionRangeProperty, value);
                _selectionRange = value;
            }
        }

        public int DisplayedMonth
        {
            get { return (int)GetValue(DisplayedMonthProperty); }
            set
            {
                SetValue(DisplayedMonthProperty, value);
            }
        }

        /// <summary>
        /// Raised by the Done tap with the current SelectedDates list.
        /// </summary>
        public event Action<List<CalendarDate>> SelectedDateEvent;

        public OUTCalendar()
        {
            InitializeComponent();

            _currentDisplayDateTime = SelectedDate;
            // SelectedDate is still at its null default here, so the first month shown is
            // StartDate's month.
            _activeDisplayDateTime = _currentDisplayDateTime.HasValue ? _currentDisplayDateTime.Value : StartDate;
            _activeDisplayEndDateTime = EndDate;
            _selectionRange = SelectionRange;
            Init();
        }

        public void Init()
        {
            Init(false);
        }

        public void Init(bool isArrowNavigation)
        {
            // Each Init discards the previous grid, and BuildCalendarUI adds a fresh one.
            CalendarControlStackLayout.Children.Clear();

            // Arrow navigation skips this step, so the shown month is not pulled back to the
            // selected date's month.
            if (!isArrowNavigation)
            {
                _activeDisplayDateTime = SelectedDate.HasValue ? SelectedDate.Value : _activeDisplayDateTime;
            }

            // A pattern of four or more M characters gives the full month name, for example "March
            // 2024".
            CurrentMonthYear.Text = _activeDisplayDateTime.ToString("MMMMM yyyy");
            DisplayedMonth = _activeDisplayDateTime.Month;
            var countedDate = new DateTime(_activeDisplayDateTime.Year, _activeDisplayDateTime.Month, 1);
            // StartDate keeps its time of day. With StartDate at 15 Mar 10:00, March's first day
            // (1 Mar 00:00) is earlier, so the left arrow is hidden. For April, 1 Apr is later, so
            // the arrow shows.
            LeftArrowIsVisible = countedDate > StartDate;
            // Compares against the month's last day at midnight. With EndDate at 14 Apr 10:00,
            // March's 31 Mar 00:00 is earlier, so the arrow shows. For April, 30 Apr is later, so
            // it hides.
            RightArrowIsVisible = EndDate > countedDate.AddMonths(1).AddDays(-1);
            BuildCalendarUI();
        }

        void BuildCalendarUI()
        {
            // The order of these English names matches DayOfWeek.ToString(). BuildCalendarDateList
            // uses a name's index as the count of leading cells from the previous month.
            var daysOfWeekList = new List<string>();
            daysOfWeekList.Add("Sunday");
            daysOfWeekList.Add("Monday");
            daysOfWeekList.Add("Tuesday");
            daysOfWeekList.Add("Wednesday");
            daysOfWeekList.Add("Thursday");
            daysOfWeekList.Add("Friday");
            daysOfWeekList.Add("Saturday");

            var previousCurrentNextMonthDateLists = BuildPreviousCurrentNextMonthDateLists();
            var calendarDateList = BuildCalendarDateList((List<CalendarDate>)previousCurrentNextMonthDateLists[0],
                                                   (List<CalendarDate>)previousCurrentNextMonthDateLists[1],
                                                   (List<CalendarDate>)previousCurrentNextMonthDateLists[2],
                                                   daysOfWeekList);
            
            // The 1-unit spacing lets this background show between the cells as grid lines. The
            // equal star widths give seven equal columns.
            var mainGrid = new Grid
            {
                ColumnSpacing = 1,
                RowSpacing = 1,
                BackgroundColor = Color.FromHex("#79378B"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                    new ColumnDefinition { Width =  new GridLength(14, GridUnitType.Star)},
                },
            };

            StackLayout dateStack = null;
            Label dateLabel = null;
            // Index into the 42-entry calendarDateList. It advances only for date cells, not for
            // the header row.
            int counter = 0;

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 7; j++)
                {  
                    // Row 0 is the weekday header. Its stacks get no AutomationId, so
                    // SetSelectedDates neither resets nor highlights them.
                    if (i == 0)
                    {
                        dateStack = new StackLayout
                        {
                            Padding = new Thickness(0, 0, 0, 5),
                            BackgroundColor = Color.FromHex("#79378B"),
                            Spacing = 0
                        };

                        dateLabel = new Label
                        {
                            TextColor = Color.White,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = 14
                        };

                        switch (j)
                        {
                            case 0: dateLabel.Text = "Sun"; break;
                            case 1: dateLabel.Text = "Mon"; break;
                            case 2: dateLabel.Text = "Tue"; break;
                            case 3: dateLabel.Text = "Wed"; break;
                            case 4: dateLabel.Text = "Thu"; break;
                            case 5: dateLabel.Text = "Fri"; break;
                            case 6: dateLabel.Text = "Sat"; break;
                        }

                        dateStack.Children.Add(dateLabel);
                        mainGrid.Children.Add(dateStack, j, 0);

                        dateLabel = null;
                        dateStack = null;
                    }
                    else
                    {
                        // Rows 1 to 6 take cells 0 to 41 in order, seven per row.
                        var calendarDate = calendarDateList[counter];

                        dateStack = new StackLayout
                        {
                            Padding = new Thickness(10, 10, 10, 10),
                            BackgroundColor = calendarDate.IsSelectable ? Color.White : Color.FromHex("#C2C4C6"),
                            WidthRequest = 30,
                            HeightRequest = 30,
                            Spacing = 0
                        };



                        dateLabel = new Label();
                        dateLabel.FontSize = 12;

                        if (!calendarDate.IsSelectable)
                        {
                            dateLabel.TextColor = Color.FromHex("#333333");

                            // The date string plus a state suffix forms the id that
                            // SetSelectedDates and SetColorDefaults later parse. Used days get the
                            // "_used" suffix, and other unselectable days get "_notselectable".
                            var automationId = calendarDate.DateTime.ToString("yyyy-MM-dd") ?? "";
                            if (calendarDate.DateType == DateType.Used)
                            {
                                dateStack.AutomationId = $"{automationId}_used";
                            }
                            else
                            {
                                dateStack.AutomationId = $"{automationId}_notselectable";
                            }
                        }
                        else
                        {
                            // Selectable days from the neighbouring months get the lighter grey
                            // text. SetSelectedDates and SetColorDefaults check for this exact
                            // color to keep it when recoloring.
                            dateLabel.TextColor = calendarDate.IsOutsideMonth ? Color.FromHex("#B3B6B8") : Color.FromHex("#333333");
                        }
                        dateLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
                        dateLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

                        dateLabel.Text = calendarDate.DateTime.ToString("dd");

                        if (calendarDate.IsSelectable)
                        {
                            dateStack.AutomationId = $"{calendarDate.DateTime.ToString("yyyy-MM-dd")}_selectable";
                            dateLabel.AutomationId = $"{calendarDate.DateTime.ToString("dd")}_selectable";

                            // StyleId carries the cell's date, so the handler can recover it
                            // without capturing calendarDate.
                            var tapProperty = new TapGestureRecognizer { StyleId = calendarDate.DateTime.ToString("yyyy-MM-dd") };
                            tapProperty.Tapped += (s, e) =>
                            {
                                SelectedDate = Convert.ToDateTime(tapProperty.StyleId);
                                // The recognizer's parent is the cell stack, and that stack's
                                // parent is the grid, so the whole grid can be recolored from a
                                // single tap.
                                var mainView = (Grid)tapProperty.Parent.Parent;
                                SetSelectedDates((DateTime)SelectedDate, mainView);
                            };

                            dateStack.GestureRecognizers.Add(tapProperty);
                        }

                        dateStack.Children.Add(dateLabel);
                        mainGrid.Children.Add(dateStack, j, i);

                        dateLabel = null;
                        dateStack = null;
                        counter++;
                       
                    }
                }

                // After five date rows counter is 35. If cell 35 already belongs to the next
                // month, the sixth row is not drawn. For example, a 31-day month starting on
                // Saturday has 6 leading cells plus 31 days, so cell 35 is in the month and six
                // rows are drawn.
                if(i == 5 && calendarDateList[counter].IsOutsideMonth)
                {
                    break;
                }
            }


            // A rebuilt grid, such as after an arrow tap, shows the stored selection again and
            // recomputes SelectedDates for the cells now visible.
            if(SelectedDate.HasValue)
            {
                SetSelectedDates(SelectedDate.Value, mainGrid);
            }

            CalendarControlStackLayout.Children.Add(mainGrid);

            mainGrid = null;
        }

        void SetSelectedDates(DateTime startDate, Grid mainGrid)
        {
            // Stores the start day through the property wrapper, which also sets
            // _currentDisplayDateTime.
            SelectedDate = startDate;

            var mainView = mainGrid;
            int counter = 0;

            SelectedDates = new List<CalendarDate>();

            // Visits every grid child, the header stacks included. Each child with an id is first
            // reset to its default colors, so the previous highlight is cleared.
            foreach (var childView in mainView.Children)
            {
                if (!string.IsNullOrEmpty(childView.AutomationId))
                {
                    SetColorDefaults((StackLayout)childView);
                }

                // counter counts matched cells. Once _selectionRange cells are highlighted, later
                // children are only reset. For example, with range 3 and a tap on 30 Jan in
                // January, 30 Jan, 31 Jan and the trailing 1 Feb cell are matched.
                if (counter < _selectionRange)
                {
                    for (int i = 0; i < _selectionRange; i++)
                    {
                        if (childView.AutomationId == $"{SelectedDate.Value.AddDays(i).ToString("yyyy-MM-dd")}_selectable")
                        {
                            // The lighter text of neighbouring-month days is kept, and other
                            // selected text turns white.
                            var txtColor = ((Label)((StackLayout)childView).Children[0]).TextColor;
                            ((Label)((StackLayout)childView).Children[0]).TextColor = txtColor == Color.FromHex("#B3B6B8") ? txtColor : Color.FromHex("#FFFFFF");
                            childView.BackgroundColor = Color.FromHex("#93C83D");
                            SelectedDates.Add(new CalendarDate(SelectedDate.Value.AddDays(i), DateType.Regular));

                            counter++;
                        }
                        else if (childView.AutomationId == $"{SelectedDate.Value.AddDays(i).ToString("yyyy-MM-dd")}_notselectable")
                        {
                            ((Label)((StackLayout)childView).Children[0]).TextColor = Color.FromHex("#FFFFFF");
                            childView.BackgroundColor = Color.FromHex("#93C83D");
                            SelectedDates.Add(new CalendarDate(SelectedDate.Value.AddDays(i), DateType.Regular));

                            counter++;
                        }
                        else if (childView.AutomationId == $"{SelectedDate.Value.AddDays(i).ToString("yyyy-MM-dd")}_used")
                        {
                            ((Label)((StackLayout)childView).Children[0]).TextColor = Color.FromHex("#FFFFFF");
                            childView.BackgroundColor = Color.FromHex("#E97F4B");
                            SelectedDates.Add(new CalendarDate(SelectedDate.Value.AddDays(i), DateType.Used));

                            counter++;
                        }
                    }
                }
            }

            // One day past the last selected day. For example, a start of 29 Apr with range 5
            // gives 4 May.
            var endDate = startDate.AddDays(_selectionRange);

            // Year*12+Month orders months across years. If the range runs into a later month and
            // the start is in the shown month, the right arrow shows even past EndDate, so the
            // rest of the range can be viewed.
            if (endDate.Year * 12 + endDate.Month > startDate.Year * 12 + startDate.Month
                && startDate.Month == DisplayedMonth)
            {
                RightArrowIsVisible = true;
            }
            else
            {
                // DisplayedMonth holds only a month number, so this compares month numbers and not
                // years.
                var dt = SelectedDate.HasValue && SelectedDate.Value.Month == DisplayedMonth ? SelectedDate.Value : _activeDisplayDateTime;

                // The same last-day-of-month rule as in Init decides the arrow in every other
                // case.
                if (EndDate > new DateTime(dt.Year, dt.Month, 1).AddMonths(1).AddDays(-1))
                {
                    RightArrowIsVisible = true;
                }
                else
                {
                    RightArrowIsVisible = false;
                }
            }
        }

        List<object> BuildPreviousCurrentNextMonthDateLists()
        {
            var previousCurrentNextMonthDateLists = new List<object>();

            //if the selectable dates are set, store them locally but set them null later to prevent applying the restriction to the rest of the dates
            if (SelectableDates != null && SelectableDates.Count > 0)
            {
                _selectableDates = SelectableDates;
                SelectableDates = null;
            }
            if (UsedDates != null && UsedDates.Count > 0)
            {
                _usedDates = UsedDates;
                UsedDates = null;
            }

            var previousMonthDate = _activeDisplayDateTime.AddMonths(-1);
            // AddMonths(-1) on a January date gives December of the previous year, so the year is
            // taken from the shifted date and not from _activeDisplayDateTime.
            previousCurrentNextMonthDateLists.Add(BuildMonthDateList(Convert.ToInt32(previousMonthDate.ToString("MM")), Convert.ToInt32(previousMonthDate.ToString("yyyy")), true));

            var currentMonthDate = _activeDisplayDateTime;
            // Only the current month's days are flagged as inside the month. The neighbouring
            // lists are built with isOutsideMonth true.
            previousCurrentNextMonthDateLists.Add(BuildMonthDateList(Convert.ToInt32(currentMonthDate.ToString("MM")), Convert.ToInt32(currentMonthDate.ToString("yyyy")), false));

            var nextMonthDate = _activeDisplayDateTime.AddMonths(1);
            previousCurrentNextMonthDateLists.Add(BuildMonthDateList(Convert.ToInt32(nextMonthDate.ToString("MM")), Convert.ToInt32(nextMonthDate.ToString("yyyy")), true));

            // The three lists are returned in the order previous, current, next, and
            // BuildCalendarUI casts them back by index.
            return previousCurrentNextMonthDateLists;
        }

        void SetColorDefaults(StackLayout dateStack)
        {
            // The suffix decides the default look: white for selectable cells, and grey with dark
            // text for used or unselectable cells.
            if (dateStack.AutomationId.EndsWith("_selectable", StringComparison.OrdinalIgnoreCase))
            {
                var txtColor = ((Label)dateStack.Children[0]).TextColor;
                ((Label)dateStack.Children[0]).TextColor = txtColor == Color.FromHex("#B3B6B8") ? txtColor : Color.FromHex("#333333");
                dateStack.BackgroundColor = Color.FromHex("#FFFFFF");
            }
            else
            {
                ((Label)dateStack.Children[0]).TextColor = Color.FromHex("#333333");
                dateStack.BackgroundColor = Color.FromHex("#C2C4C6");
            }
        }

        List<CalendarDate> BuildMonthDateList(int month, int year, bool isOutsideMonth)
        {
            var startDate = new DateTime(year, month, 1);
            // Runs from day 1 up to, but not including, the first day of the next month, so the
            // list length is that month's day count.
            var endDate = startDate.AddMonths(1);
            List<CalendarDate> monthDateList = new List<CalendarDate>();

            for (var dt = startDate; dt < endDate; dt = dt.AddDays(1))
            {
                var calendarDate = new CalendarDate();
                calendarDate.IsOutsideMonth = isOutsideMonth;
                // Selectability is computed first because GetDateType reads it.
                calendarDate.IsSelectable = IsDateSelectable(dt);
                calendarDate.DateType = GetDateType(dt, calendarDate.IsSelectable);
                calendarDate.DateTime = dt;

                monthDateList.Add(calendarDate);
            }

            return monthDateList;
        }

        bool IsDateSelectable(DateTime dateToCheck)
        {
            // With neither list supplied, every day is selectable.
            if (_selectableDates == null && _usedDates == null)
            {
                return true;
            }
            else if (_selectableDates != null && _selectableDates.Count > 0)
            {
                foreach (var selectableDate in _selectableDates)
                {
                    var selectableDateStr = selectableDate.DateTime.ToString("yyyy-MM-dd");
                    var dateToCheckStr = dateToCheck.ToString("yyyy-MM-dd");
                    if (selectableDateStr.Equals(dateToCheckStr))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        DateType GetDateType(DateTime dateToCheck, bool isSelectible)
        {
            var dateType = DateType.Regular;

            // A used date takes precedence. It is marked Used even when it is also in the
            // selectable list.
            if (_usedDates != null && _usedDates.Count > 0)
            {
                foreach (var usedDate in _usedDates)
                {
                    var usedDateStr = usedDate.DateTime.ToString("yyyy-MM-dd");
                    var dateToCheckStr = dateToCheck.ToString("yyyy-MM-dd");
                    if (usedDateStr.Equals(dateToCheckStr))
                    {
                        return DateType.Used;
                    }
                }
            }

            // Any other day that is not selectable becomes Invalid, and selectable days stay
            // Regular.
            if (!isSelectible)
            {
                dateType = DateType.Invalid;
            }

            return dateType;
        }

        List<CalendarDate> BuildCalendarDateList(List<CalendarDate> previousMonthDateList, List<CalendarDate> currentMonthDateList, List<CalendarDate> nextMonthDateList, List<string> daysOfWeekList)
        {
            var dateList = new List<CalendarDate>();
            var firstDayOfWeek = currentMonthDateList[0].DateTime.DayOfWeek;
            // Index 0 stands for Sunday. A month starting on Wednesday gives 3, so the last three
            // days of the previous month are placed first.
            var firstDayOfWeekIndex = daysOfWeekList.IndexOf(firstDayOfWeek.ToString());

            for (int i = previousMonthDateList.Count - firstDayOfWeekIndex; i < previousMonthDateList.Count; i++)
            {
                dateList.Add(previousMonthDateList[i]);
            }
            for (int i = 0; i < currentMonthDateList.Count; i++)
            {
                dateList.Add(currentMonthDateList[i]);
            }
            // Fills up to 42 cells (6 rows of 7). The most ever taken from the next month is 42 -
            // 28 = 14, so the index stays inside that month's list.
            var numberOfDaysToAdd = 42 - dateList.Count;
            for (int i = 0; i < numberOfDaysToAdd; i++)
            {
                dateList.Add(nextMonthDateList[i]);
            }

            return dateList;
        }

        void Handle_LeftArrow_Tapped(object sender, EventArgs e)
        {
            // AddMonths clamps the day: 31 Jan becomes 28 Feb in a non-leap year, and the next tap
            // gives 28 Mar. Only the year and month are read later.
            _activeDisplayDateTime = _activeDisplayDateTime.AddMonths(-1);
            // Passing true keeps Init from jumping back to the selected date's month.
            Init(true);
        }

        void Handle_RightArrow_Tapped(object sender, EventArgs e)
        {
            _activeDisplayDateTime = _activeDisplayDateTime.AddMonths(1);
            Init(true);
        }

        void Handle_Done_Tapped(object sender, EventArgs e)
        {
            // Passes the list from the last SetSelectedDates call, which holds only the days that
            // had a cell in the grid then.
            SelectedDateEvent(SelectedDates);
        }
    }
}
