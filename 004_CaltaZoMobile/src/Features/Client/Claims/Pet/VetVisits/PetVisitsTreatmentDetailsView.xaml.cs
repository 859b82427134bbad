using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public partial class PetVisitsTreatmentDetailsView : ContentPage
    {
        public PetVisitsTreatmentDetailsView()
        {
            // Builds the page from its XAML markup; named elements exist only afterwards.
            InitializeComponent();
        }
    }
}
