/*
 * Xamarin.Forms page whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.BarcodeScanner
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannerView : ContentPage
    {
        public ScannerView()
        {
            // Creates the XAML-declared controls; they are unavailable before this call.
            InitializeComponent();
        }
    }
}
