/*
 * Xamarin.Forms page built entirely from its XAML markup.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Global
{
    public partial class UnsupportedAppFeatureView : ContentPage
    {
        public UnsupportedAppFeatureView()
        {
            // Skipping this leaves the page empty.
            this.InitializeComponent ();
        }
    }
}
