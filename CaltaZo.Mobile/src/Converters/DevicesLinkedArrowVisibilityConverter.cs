using System;
using System.Globalization;
using CaltaZo.Mobile.Services.Api.Policy;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// True when more than one device is linked, so the carousel's arrows have somewhere to go.
    /// </summary>
    public class DevicesLinkedArrowVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as Risk)?.WellnessLinkedDevices?.Count > 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
