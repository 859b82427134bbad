/*
 * Code-behind for a Grid whose XAML layout is compiled at build time; it adds no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FuneralRisk : Grid
    {
        public FuneralRisk()
        {
            // Builds the child views declared in the XAML; without it the grid stays empty.
            InitializeComponent();
        }
    }
}
