/*
 * Xamarin.Forms page whose constructor only loads its layout from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.MessageCenter
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageDetailView : ContentPage
    {
        public MessageDetailView()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
