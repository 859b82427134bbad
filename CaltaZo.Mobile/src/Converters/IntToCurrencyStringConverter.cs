using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Shows a whole amount as the app's currency text with no cents.
    /// </summary>
    public class IntToCurrencyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToFormattedCurrency(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
