/*
 * Xamarin.Forms content view whose layout comes from its companion XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    public partial class PeaRisk : ContentView
    {
        public PeaRisk()
        {
            // Builds the XAML-declared children; the view is empty until this runs.
            InitializeComponent();
        }
    }
}
