/*
 * Xamarin.Forms content view whose constructor only loads its XAML layout, which is compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.Shared;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RiskStartDateInformation : ContentView
{
    public RiskStartDateInformation() => InitializeComponent();
}
