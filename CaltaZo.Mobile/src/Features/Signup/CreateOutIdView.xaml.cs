/*
 * Code-behind for a Xamarin.Forms page with compiled XAML; the constructor loads the markup, then
 * adjusts back navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Signup 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateOutIdView : ContentPage
    {
        public CreateOutIdView()
        {
            InitializeComponent();
            
            // Sets the back-button text on pages pushed above this one, not on this page.
            NavigationPage.SetBackButtonTitle(this, "");
        }
    }
}
