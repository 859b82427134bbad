/*
 * A Label subtype with no added members, excluded from coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public class CurrencyLabel : Label
    {
    }
}
