/*
 * Code-behind for a Grid-based card whose layout comes from XAML, hidden from designer toolboxes.
 */
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.ProductHeaders
{
    [DesignTimeVisible(false)]
    public partial class ProductCard : Grid
    {
        public ProductCard()
        {
            // Builds the XAML-declared children; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
