using System;
using System.Globalization;
using CaltaZo.Mobile.Services.Api.Policy;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// True when the risk has at least one linked wellness device.
    /// </summary>
    public class DeviceLinkedVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as Risk)?.WellnessLinkedDevices?.Count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
