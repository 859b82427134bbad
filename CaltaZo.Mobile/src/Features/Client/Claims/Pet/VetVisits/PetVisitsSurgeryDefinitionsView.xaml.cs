/*
 * Xamarin.Forms page whose layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsSurgeryDefinitionsView : ContentPage
    {
        public PetVisitsSurgeryDefinitionsView()
        {
            // Builds the XAML-declared controls; they can't be used before this call.
            InitializeComponent();
        }
    }
}
