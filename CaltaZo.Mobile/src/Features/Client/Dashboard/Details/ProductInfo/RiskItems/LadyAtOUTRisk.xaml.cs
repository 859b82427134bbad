/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LadyAtOUTRisk : ContentView 
    {
        public LadyAtOUTRisk()
        {
            // Builds the elements declared in the paired XAML; named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
