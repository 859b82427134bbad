/*
 * Xamarin.Forms page that sends the back button to the bound view model's ContinueCommand instead
 * of the default back navigation.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetVisitsFinishedProgressTrackerView : Xamarin.Forms.ContentPage
    {
        public PetVisitsFinishedProgressTrackerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingContext must be a PetVisitsFinishedProgressTrackerViewModel, or the cast throws.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((PetVisitsFinishedProgressTrackerViewModel)BindingContext).ContinueCommand.Execute(null);

            // Returning true marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
