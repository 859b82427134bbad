using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Services.Api.Policy;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// True when a product's risks include a face-to-face risk, whose card the product card then
    /// shows.
    /// </summary>
    public class RiskCardVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IEnumerable<RiskViewModel> risks && risks.Any(risk => risk?.RiskType == RiskTypeEnum.FaceToFace);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
