/*
 * Xamarin.Forms page whose hardware back button runs the bound view model's DoneCommand in place
 * of the default back navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClaimCanceledView : ContentPage
    {
        public ClaimCanceledView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws unless BindingContext is a ClaimCanceledViewModel.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((ClaimCanceledViewModel)BindingContext).DoneCommand.Execute(null);

            // Returning true marks the press as handled, so Forms does not also pop the page.
            return true;
        }
    }
}
