/*
 * A Xamarin.Forms view whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;


namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    public partial class PersonalRisk : ContentView
    {

        public PersonalRisk()
        {
            // Builds the XAML-declared content; named elements stay unset before this call.
            InitializeComponent();
        }
    }
}
