/*
 * Xamarin.Forms page with no logic of its own; its content comes from XAML.
 */
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallMeBackView : Xamarin.Forms.ContentPage
    {
        public CallMeBackView()
        {
            // Builds the XAML-declared controls; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
