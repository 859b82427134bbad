/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OTHRisk : ContentView
    {
        public OTHRisk()
        {
            // Builds the XAML-declared child elements; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
