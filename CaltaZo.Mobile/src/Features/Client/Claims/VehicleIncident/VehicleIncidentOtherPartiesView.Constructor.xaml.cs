/*
 * Builds a compiled-XAML page whose constructor does nothing but load the page's markup.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class VehicleIncidentOtherPartiesView : ContentPage
    {
        public VehicleIncidentOtherPartiesView()
        {
            // Creates the controls declared in the paired XAML file, so fields for named elements
            // stay null until this call runs.
            InitializeComponent();
        }
    }
}
