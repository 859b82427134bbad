/*
 * Code-behind for a MaterialCard control whose content is declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Controls.ContactDetails
{
    public partial class PolicyHeaderCardControl : MaterialCard
    {
        public PolicyHeaderCardControl()
        {
            // Loads the XAML-declared content; without this call the card shows none of it.
            InitializeComponent();
        }
    }
}
