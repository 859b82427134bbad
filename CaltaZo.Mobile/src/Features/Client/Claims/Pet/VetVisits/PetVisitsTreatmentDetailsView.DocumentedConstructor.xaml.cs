/*
 * Code-behind for a XAML-compiled Xamarin.Forms page whose constructor only builds the interface
 * declared in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Material = XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsTreatmentDetailsView : ContentPage
    {
        public PetVisitsTreatmentDetailsView()
        {
            // Builds the compiled XAML tree; elements named in the markup stay null until this
            // call runs.
            InitializeComponent();
        }
    }
}
