/*
 * A Xamarin.Forms page whose whole layout is declared in XAML.
 */
namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment{
public partial class AssessmentTipsView : global::Xamarin.Forms.ContentPage {public AssessmentTipsView(){
// Loads that XAML; named elements stay unset until this runs.
InitializeComponent();
}
}
}
