using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleIncidentDamagesCausedView : ContentPage
    {
        public VehicleIncidentDamagesCausedView()
        {
            InitializeComponent();
        }
    }
}
