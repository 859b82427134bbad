/*
 * Code-behind for a Grid-based control whose layout comes only from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Controls.Banking
{
    public partial class PremiumControl : Grid
    {
        public PremiumControl()
        {

            InitializeComponent();

        }
    }
}
