using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentDrivableView : ContentPage
    {
    }
}
