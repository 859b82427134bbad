using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// False when the bound value is null or an empty list, true otherwise: the three-star word
    /// list shows only while it holds words.
    /// </summary>
    public class IsNullToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IEnumerable list && !(value is string))
                return list.GetEnumerator().MoveNext();

            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
