/*
 * Code-behind for a XAML-compiled Xamarin.Forms page whose only work is building the layout
 * declared in its XAML.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VetVisitProgressView : ContentPage
    {
        [ExcludeFromCodeCoverage]
        public VetVisitProgressView()
        {
            // Creates the XAML-declared controls, so named elements stay null until this call has
            // run.
            InitializeComponent();
        }
    }
}
