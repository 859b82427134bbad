/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled ahead of time; it adds no logic of
 * its own.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;

[XamlCompilation(XamlCompilationOptions.Compile)]
[ExcludeFromCodeCoverage]
public partial class VehicleIncidentResponsiblePartyView : ContentPage
{
    public VehicleIncidentResponsiblePartyView()
    {
        // Builds the controls declared in the XAML; named elements stay null until this call.
        InitializeComponent();
    }
}
