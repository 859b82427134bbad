/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsContactPerson : ContentPage
    {
        public PetVisitsContactPerson()
        {
            // Builds the controls declared in the XAML; without this call the page gets none of
            // that content.
            InitializeComponent();
        }
    }
}
