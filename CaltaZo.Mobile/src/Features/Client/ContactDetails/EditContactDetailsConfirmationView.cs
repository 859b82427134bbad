/*
 * A Xamarin.Forms page whose constructor only loads its XAML layout.
 */
namespace CaltaZo.Mobile.Features.Client.ContactDetails {
    public partial class EditContactDetailsConfirmationView : global::Xamarin.Forms.ContentPage {
        public EditContactDetailsConfirmationView() {
            // Creates the controls declared in the page's XAML.
            this.InitializeComponent();
        }
    }
}
