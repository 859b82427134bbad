/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class VehicleIncidentUsageDetailView : ContentPage
    {
        public VehicleIncidentUsageDetailView()
        {
            // Loads the XAML layout; named elements are null until this call runs.
            InitializeComponent();
        }
    }
}
