/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML; the constructor only
 * loads that layout.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentDateView : ContentPage
    {
        public VehicleIncidentDateView()
        {
            // Builds the XAML-defined controls, so named elements are only usable after this call.
            InitializeComponent();
        }
    }
}
