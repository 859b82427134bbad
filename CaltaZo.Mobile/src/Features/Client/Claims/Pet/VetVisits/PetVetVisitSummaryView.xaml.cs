/*
 * Shows footer notes as bullets and sends the back button to the view model's cancel command
 * instead of default navigation.
 */
using Prism.Mvvm;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class PetVetVisitSummaryView : ContentPage
    {
        public PetVetVisitSummaryView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the named list and template.
            BindableLayout.SetItemTemplate(FooterNotesList, BulletItemTemplate);
        }

        /// <summary>
        /// Requires BindingContext to be a PetVetVisitSummaryViewModel; otherwise the cast throws.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((PetVetVisitSummaryViewModel)BindingContext).CancelCommand.Execute(null);
            return true;
        }
    }
}
