/*
 * Code-behind for a XAML page, compiled at build time and excluded from coverage, that only loads
 * its markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsClaimDocumentsView : ContentPage
    {
        public PetVisitsClaimDocumentsView()
        {
            // Builds the controls declared in the XAML; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
