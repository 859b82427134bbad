/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.DeviceLinking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceLinkView : ContentPage
    {
        public DeviceLinkView()
        {
            // Builds the XAML-declared controls, which cannot be used until this runs.
            InitializeComponent();
        }
    }
}
