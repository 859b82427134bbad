/*
 * Code-behind for a Grid whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Banking
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PremiumSelectableRichCollectionControl : Grid
    {
        public PremiumSelectableRichCollectionControl()
        {
            // Builds the child views declared in the XAML; without it the grid stays empty.
            InitializeComponent();
        }
    }
}
