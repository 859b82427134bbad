/*
 * Code-behind for a Xamarin.Forms list cell; its layout and bindings come entirely from the paired
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncomingMessageViewCell : ViewCell
    {
        public IncomingMessageViewCell()
        {
            // Builds the XAML-defined view; without this call the cell shows nothing.
            InitializeComponent();
        }
    }
}
