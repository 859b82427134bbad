using System;
using System.Globalization;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Features.Feedback;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Names the feature being rated: its EnumDescription page heading (for example "Windscreen
    /// claim").
    /// </summary>
    public class FeedbackTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FeedbackFeatureType featureType ? featureType.GetDescriptionAttribute()?.PageHeading ?? string.Empty : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
