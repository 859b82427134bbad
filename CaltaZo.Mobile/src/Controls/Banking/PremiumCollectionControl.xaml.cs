/*
 * Code-behind for a Grid whose layout and child views come from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Banking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PremiumCollectionControl : Grid
    {
        /// <summary>
        /// InitializeComponent builds the XAML children; without it the grid stays empty.
        /// </summary>
        public PremiumCollectionControl() => InitializeComponent();
    }
}
