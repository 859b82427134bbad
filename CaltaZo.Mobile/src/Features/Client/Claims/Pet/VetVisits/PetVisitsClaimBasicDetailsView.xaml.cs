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
    public partial class PetVisitsClaimBasicDetailsView : ContentPage
    {
        public PetVisitsClaimBasicDetailsView()
        {
            // Builds the XAML content; controls named in the markup stay null until this runs.
            InitializeComponent();
        }
    }
}
