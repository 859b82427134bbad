/*
 * Code-behind for a MaterialCard subclass whose content is defined in XAML markup.
 */
using XF.Material.Forms.UI;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    public partial class SelectableClaimCardView : MaterialCard
    {
        public SelectableClaimCardView()
        {
            // Builds the XAML-declared children, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
