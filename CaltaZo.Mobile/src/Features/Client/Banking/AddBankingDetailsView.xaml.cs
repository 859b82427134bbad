/*
 * Xamarin.Forms page code-behind whose constructor only builds the XAML-declared layout via
 * InitializeComponent.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    public partial class AddBankingDetailsView : ContentPage
    {
        public AddBankingDetailsView()
        {
            InitializeComponent();
        }
    }
}
