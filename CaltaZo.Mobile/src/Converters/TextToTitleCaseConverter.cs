using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// "JOHN SMITH" becomes "John Smith". A text parameter (such as "OUT") names a word start that
    /// keeps its capitals: with "OUT", "OUTBONUS LIMIT" becomes "OUTbonus Limit".
    /// </summary>
    public class TextToTitleCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            if (string.IsNullOrEmpty(text))
                return text ?? string.Empty;

            var textInfo = (culture ?? CultureInfo.CurrentCulture).TextInfo;
            var words = textInfo.ToTitleCase(text.Trim().ToLower(culture ?? CultureInfo.CurrentCulture)).Split(' ');

            if (parameter is string keep && keep.Length > 0)
            {
                for (var i = 0; i < words.Length; i++)
                {
                    if (words[i].StartsWith(keep, StringComparison.OrdinalIgnoreCase))
                        words[i] = keep + words[i].Substring(keep.Length).ToLower(culture ?? CultureInfo.CurrentCulture);
                }
            }

            return string.Join(" ", words);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
