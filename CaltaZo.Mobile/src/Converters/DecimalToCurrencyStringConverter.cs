using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Shows an amount as the app's currency text (ToFormattedCurrency); no amount gives an empty
    /// text and a text that is not a number is shown as it stands.
    /// </summary>
    public class DecimalToCurrencyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            if (value is string text)
            {
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var parsed))
                    return text;
                value = parsed;
            }

            return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToFormattedCurrency();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
