/*
 * Xamarin.Forms page whose constructor only builds its XAML-declared layout.
 */
using CaltaZo.Mobile.Features.Client.Banking;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public partial class EditBankingDetailsView : ContentPage
    {
        public EditBankingDetailsView()
        {
            // Must run before any element named in the XAML is used.
            InitializeComponent();
        }
    }
}
