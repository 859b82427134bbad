/*
 * Xamarin.Forms page code-behind whose only logic is building its XAML-declared content on
 * construction.
 */
using CaltaZo.Mobile.Controls.Banking;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public partial class EditBankingDetailsConfirmationView : ContentPage
    {
        public EditBankingDetailsConfirmationView()
        {
            // Loads the XAML layout; named elements from it are null before this call.
            InitializeComponent();
        }
    }
}
