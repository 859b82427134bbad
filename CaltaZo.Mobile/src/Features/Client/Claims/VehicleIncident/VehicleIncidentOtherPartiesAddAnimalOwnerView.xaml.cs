/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from its XAML, excluded from
 * code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public partial class VehicleIncidentOtherPartiesAddAnimalOwnerView : ContentPage
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared controls, so it must run before anything
        /// touches them.
        /// </summary>
        public VehicleIncidentOtherPartiesAddAnimalOwnerView() =>
            InitializeComponent();
    }
}
