/*
 * Handles text changes so the entry always shows an amount with two decimals, shifting digits as
 * the user types so each new digit lands at the cents end.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CaltaZo.Mobile.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyTransparentEntry
    {
        public CurrencyTransparentEntry()
        {
            InitializeComponent();
        }

        private void CurrencyTransparentEntry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            // Text that fails to parse as invariant currency is replaced with the previous text.
            if (decimal.TryParse(e.NewTextValue, NumberStyles.Currency, CultureInfo.InvariantCulture, out var value))
            {
                // A first entry is read as cents (5 becomes 0.05); a typed third decimal shifts
                // left (1.234 becomes 12.34); a deletion leaving one decimal shifts right (1.2
                // becomes 0.12).
                if (string.IsNullOrEmpty(e.OldTextValue))
                    value /= 100;
                else if (value.DecimalDigits() > 2 && !e.IsDeletion())
                    value *= 10;
                else if (value.DecimalDigits() < 2 && e.IsDeletion())
                    value /= 10;
                entry.Text = value.ToString("0.00", CultureInfo.InvariantCulture);

            }
            else
                entry.Text = e.OldTextValue;
        }
    }
}
