/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TorrelioUnsupportedView : ContentView
	{
        public TorrelioUnsupportedView()
        {
            // Builds the elements declared in the paired XAML, so they exist before anything uses
            // them.
            InitializeComponent();
        }
    }
}
