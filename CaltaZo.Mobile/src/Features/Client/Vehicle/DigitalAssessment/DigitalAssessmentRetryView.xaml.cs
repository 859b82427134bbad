/*
 * Xamarin.Forms page whose layout comes from compiled XAML; this code adds no behavior.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalAssessmentRetryView : ContentPage
    {
        /// <summary>
        /// InitializeComponent builds the XAML-defined controls; without it the page renders empty.
        /// </summary>
        public DigitalAssessmentRetryView() => InitializeComponent();
    }
}
