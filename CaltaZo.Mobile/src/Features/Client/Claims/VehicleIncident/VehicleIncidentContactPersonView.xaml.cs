/*
 * Xamarin.Forms page code-behind whose layout comes from its compiled XAML; it adds no logic of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentContactPersonView : ContentPage
    {
        public VehicleIncidentContactPersonView()
        {
            // Builds the controls declared in the XAML, so the page is empty without this call.
            InitializeComponent();
        }
    }
}
