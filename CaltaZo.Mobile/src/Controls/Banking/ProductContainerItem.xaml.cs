/*
 * A Material card control whose content is defined in its compiled XAML markup.
 */
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Banking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductContainerItem : XF.Material.Forms.UI.MaterialCard
    {
        public ProductContainerItem()
        {
            // Builds the content declared in XAML; without this call the card renders empty.
            InitializeComponent();
        }
    }
}
