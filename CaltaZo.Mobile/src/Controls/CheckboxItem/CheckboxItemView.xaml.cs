/*
 * Code-behind for a XAML content view; it only loads its markup.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CheckboxItem
{
    public partial class CheckboxItemView : ContentView
    {
        public CheckboxItemView()
        {
            // Builds the child elements declared in the XAML.
            InitializeComponent();
        }
    }
}
