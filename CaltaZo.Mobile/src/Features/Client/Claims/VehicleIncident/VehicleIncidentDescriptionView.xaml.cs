/*
 * Code-behind for a Xamarin.Forms page; its layout comes from compiled XAML, and it is left out of
 * code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentDescriptionView : ContentPage
    {
        public VehicleIncidentDescriptionView()
        {
            // Builds the XAML-declared controls, so it must run before any code uses them.
            InitializeComponent();
        }
    }
}
