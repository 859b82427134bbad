/*
 * Defines a Xamarin.Forms page with a build-time compiled XAML layout and no logic beyond it.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalAssessmentUploadView : ContentPage
    {
        public DigitalAssessmentUploadView()
        {
            // Builds the XAML-declared controls; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
