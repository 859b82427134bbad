/*
 * Xamarin.Forms page code-behind that only loads its XAML layout and is excluded from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details;

[ExcludeFromCodeCoverage]
public partial class OUTthereDetailsView : ContentPage
{
    public OUTthereDetailsView()
    {
        // Builds the page from its XAML; elements named there exist only after this call.
        InitializeComponent();
    }
}
