/*
 * Xamarin.Forms page whose XAML is compiled at build time and excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class VehicleIncidentSubmitClaimView : ContentPage
    {
        public VehicleIncidentSubmitClaimView()
        {
            // Loads the XAML layout; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
