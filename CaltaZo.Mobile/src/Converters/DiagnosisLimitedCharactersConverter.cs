using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Shortens a diagnosis or event text to the character limit (the parameter, else 40) and ends
    /// it with "..."; shorter texts and other values pass through.
    /// </summary>
    public class DiagnosisLimitedCharactersConverter : IValueConverter
    {
        private const int DefaultLimit = 40;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string text))
                return value;

            var limit = parameter != null && int.TryParse(parameter.ToString(), out var given) ? given : DefaultLimit;
            return text.Length > limit ? text.Substring(0, limit).TrimEnd() + "..." : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
