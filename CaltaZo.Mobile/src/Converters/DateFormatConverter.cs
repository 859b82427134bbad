using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Formats a date with the parameter's pattern (for example "d MMM yyyy" gives "5 Mar 2024");
    /// with no parameter the pattern is "dd MMM yyyy". A null date gives an empty text.
    /// </summary>
    public class DateFormatConverter : IValueConverter
    {
        private const string DefaultFormat = "dd MMM yyyy";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var format = parameter as string;
            if (string.IsNullOrEmpty(format))
                format = DefaultFormat;

            switch (value)
            {
                case DateTime date:
                    return date.ToString(format, culture);
                case DateTimeOffset dateOffset:
                    return dateOffset.ToString(format, culture);
                case string text when DateTime.TryParse(text, culture, DateTimeStyles.None, out var parsed):
                    return parsed.ToString(format, culture);
                default:
                    return value?.ToString() ?? string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
