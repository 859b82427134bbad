using System;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// The last sync time of a linked device, as "d MMM yyyy HH:mm"; a device that never synced
    /// shows "Never".
    /// </summary>
    public class DeviceLinkedLastSyncDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date ? date.ToString("d MMM yyyy HH:mm", culture) : "Never";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
