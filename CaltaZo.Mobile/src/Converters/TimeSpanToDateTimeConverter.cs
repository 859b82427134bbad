using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Binds a TimePicker's TimeSpan to a DateTime model value: the picker shows the value's time
    /// of day, and a picked time is stored on today's date.
    /// </summary>
    public class TimeSpanToDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case DateTime date:
                    return date.TimeOfDay;
                case TimeSpan time:
                    return time;
                default:
                    return TimeSpan.Zero;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TimeSpan time ? DateTime.Today.Add(time) : (object)null;
        }
    }
}
