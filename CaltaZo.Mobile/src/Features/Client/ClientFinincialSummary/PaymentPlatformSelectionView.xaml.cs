/*
 * Code-behind for a Xamarin.Forms page whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPlatformSelectionView : ContentPage
    {
        public PaymentPlatformSelectionView()
        {
            // Builds the XAML-defined content; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
