/*
 * Code-behind for a XAML-compiled content page that only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleInspectionLandingPageView : ContentPage
    {
        public VehicleInspectionLandingPageView()
        {
            // Builds the elements from the page's XAML; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
