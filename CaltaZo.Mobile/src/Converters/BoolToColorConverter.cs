using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// True gives TrueColor and false gives FalseColor: a save link turns green once details
    /// were changed and stays grey until then.
    /// </summary>
    public class BoolToColorConverter : IValueConverter
    {
        public Color TrueColor { get; set; } = Color.FromHex("#00A651");
        public Color FalseColor { get; set; } = Color.FromHex("#B2B2B2");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? TrueColor : FalseColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
