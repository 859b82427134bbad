/*
 * Code-behind for a Grid-based card whose layout comes from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.ProductHeaders
{
    public partial class ProductCard : Grid
    {
        public ProductCard()
        {
            // Loads the XAML; named child elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
