/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentDrivableView : ContentPage
    {
        public VehicleIncidentDrivableView()
        {
            // Builds the XAML-declared controls; any code using them must come after this call.
            InitializeComponent();
        }
    }
}
