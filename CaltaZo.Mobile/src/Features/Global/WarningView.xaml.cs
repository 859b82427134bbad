/*
 * Xamarin.Forms page code-behind whose constructor loads the page's XAML layout.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    public partial class WarningView : ContentPage
    {
        public WarningView()
        {
            // Creates the controls declared in XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
