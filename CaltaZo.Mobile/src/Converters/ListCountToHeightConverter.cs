using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Converters
{
    /// <summary>
    /// Height of a three-column grid of word buttons: one 37-unit row (a 35-unit button in a
    /// 1-unit padding) per three items, with 10 units between rows.
    /// </summary>
    public class ListCountToHeightConverter : IValueConverter
    {
        private const int Columns = 3;
        private const double RowHeight = 37;
        private const double RowSpacing = 10;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var count = 0;
            if (value is ICollection collection)
                count = collection.Count;
            else if (value is IEnumerable list)
                foreach (var _ in list)
                    count++;

            var rows = (count + Columns - 1) / Columns;
            return rows == 0 ? 0d : rows * RowHeight + (rows - 1) * RowSpacing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
