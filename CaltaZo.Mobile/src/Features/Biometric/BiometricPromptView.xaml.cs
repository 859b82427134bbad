/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Biometric
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricPromptView : ContentPage
    {
        public BiometricPromptView()
        {
            // Builds the XAML-declared controls, which cannot be used before this call.
            InitializeComponent();
        }
    }
}
