using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// A read message sits on white and an unread one on a light tint, so new messages stand out.
    /// </summary>
    public class MessageCenterCardBackgroundColorConverter : IValueConverter
    {
        public Color ReadColor { get; set; } = Color.White;
        public Color UnreadColor { get; set; } = Color.FromHex("#F2F0F7");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isRead && isRead ? ReadColor : UnreadColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
