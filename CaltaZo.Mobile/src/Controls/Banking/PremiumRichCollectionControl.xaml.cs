/*
 * Grid-based control whose child views are all declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Controls.Banking
{
    public partial class PremiumRichCollectionControl : Grid
    {
        public PremiumRichCollectionControl()
        {

            // Loads the XAML-declared children; anything named there is unavailable before this
            // runs.
            InitializeComponent();
        }
    }
}
