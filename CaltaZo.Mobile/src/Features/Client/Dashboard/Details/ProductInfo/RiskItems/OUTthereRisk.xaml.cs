/*
 * Code-behind for a Xamarin.Forms Grid laid out in XAML.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems {
    public partial class OUTthereRisk : global::Xamarin.Forms.Grid {
        public OUTthereRisk() {
            // Loads the child views from the XAML markup.
            InitializeComponent();
        }
    }
}
