/*
 * Code-behind for a Material card whose content is defined in XAML compiled at build time.
 */
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Controls.ContactDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactCardControl : MaterialCard
    {
        public ContactCardControl()
        {
            // Creates the children declared in the XAML; without this call the card shows none of
            // them.
            InitializeComponent();
        }
    }
}
