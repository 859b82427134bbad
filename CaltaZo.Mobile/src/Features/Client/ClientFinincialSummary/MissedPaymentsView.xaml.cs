/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled and loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MissedPaymentsView : ContentPage
    {
        public MissedPaymentsView()
        {
            // Builds the XAML-declared controls; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
