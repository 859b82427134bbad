/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsTreatmentDetailsView : ContentPage
    {
        public PetVisitsTreatmentDetailsView()
        {
            // Builds the page's controls from its XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
