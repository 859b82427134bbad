using System;
using System.Globalization;
using CaltaZo.Mobile.Services.Api.Policy;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// The logo image of a linked device type, named "icon_device_" and the lower-case type
    /// (for example "icon_device_fitbit"); an unknown type gives no image.
    /// </summary>
    public class DeviceTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int deviceType && Enum.IsDefined(typeof(HealthCloudDeviceType), deviceType))
                return ImageSource.FromFile("icon_device_" + ((HealthCloudDeviceType)deviceType).ToString().ToLowerInvariant());

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
