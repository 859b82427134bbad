using System;
using System.Globalization;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Helpers;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// The icon-font glyph of a risk sub type: the pet glyph for a dog or cat, the "other" glyph
    /// for anything else.
    /// </summary>
    public class RiskSubTypeToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString()?.ToUpperInvariant())
            {
                case RiskSubTypes.DOG:
                case RiskSubTypes.CAT:
                    return Icons.Pet;
                default:
                    return Icons.Other;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
