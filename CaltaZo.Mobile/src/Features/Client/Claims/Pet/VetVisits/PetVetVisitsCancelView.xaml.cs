/*
 * Xamarin.Forms page code-behind, excluded from code coverage, with no logic beyond its XAML
 * layout.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
    public partial class PetVetVisitsCancelView : Xamarin.Forms.ContentPage
    {
        public PetVetVisitsCancelView()
        {
            // Loads the XAML-declared layout; named controls are unset before this call.
            InitializeComponent();
        }
    }
}
