/*
 * Code-behind for a Xamarin.Forms list cell; all of its content is defined in the paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace CaltaZo.Mobile.Features.Client.PanicAssistChatView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutgoingMessageViewCell : ViewCell
    {
        public OutgoingMessageViewCell()
        {
            // Loads the XAML compiled at build time into this cell.
            InitializeComponent();
        }
    }
}
