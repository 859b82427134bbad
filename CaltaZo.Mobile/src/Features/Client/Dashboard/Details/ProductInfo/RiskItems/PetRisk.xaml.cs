/*
 * Xamarin.Forms Grid whose child views come from its paired XAML.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    public partial class PetRisk : Grid
    {
        public PetRisk()
        {
            // Builds the XAML-defined children; without it the grid stays empty.
            InitializeComponent();
        }
    }
}
