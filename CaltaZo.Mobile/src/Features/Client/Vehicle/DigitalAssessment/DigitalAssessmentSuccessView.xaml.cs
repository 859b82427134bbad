using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    /// <summary>
    /// This class is excluded from the code coverage report as it only consists of UI related code
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalAssessmentSuccessView : ContentPage
    {
        public DigitalAssessmentSuccessView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as DigitalAssessmentSuccessViewModel)?.GoBackCommand.Execute(null);
            // Returning true stops the platform from popping the page, so leaving relies on
            // GoBackCommand; with any other binding context, back does nothing.
            return true;
        }
    }
}
