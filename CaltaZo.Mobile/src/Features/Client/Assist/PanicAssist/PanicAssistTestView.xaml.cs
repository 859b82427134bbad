/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML; it adds no behaviour
 * beyond building that layout.
 */
namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistTestView : ContentPage
    {
        public PanicAssistTestView()
        {
            // Creates the controls declared in the XAML, so named elements exist only after this
            // call.
            this.InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
