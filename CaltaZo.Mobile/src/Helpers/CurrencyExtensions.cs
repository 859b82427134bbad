/*
 * Small input helpers that count the digits after a decimal point and detect a text edit that
 * shortened the entry.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Globalization;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class CurrencyExtensions
    {
        /// <summary>
        /// Counts the characters after the first '.' of the invariant string. 12.50m gives "12.50"
        /// and so 2, because decimal keeps trailing zeros, while 5m gives 0.
        /// </summary>
        public static int DecimalDigits(this decimal n) => n.ToString(CultureInfo.InvariantCulture)
            .SkipWhile(c => c != '.')
            .Skip(1)
            .Count();

        public static bool IsDeletion(this TextChangedEventArgs e) => !string.IsNullOrEmpty(e.OldTextValue) && e.OldTextValue.Length > e.NewTextValue.Length;
    }
}
