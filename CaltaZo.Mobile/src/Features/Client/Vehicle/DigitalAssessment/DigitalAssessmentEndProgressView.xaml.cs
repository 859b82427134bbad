/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalAssessmentEndProgressView : ContentPage
    {
        public DigitalAssessmentEndProgressView()
        {
            // Builds the elements declared in XAML, which cannot be used before this call.
            InitializeComponent();
        }
    }
}
