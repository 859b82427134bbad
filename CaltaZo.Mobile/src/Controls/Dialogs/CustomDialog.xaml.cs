/*
 * A Frame whose content comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomDialog : Frame
    {
        public CustomDialog()
        {
            // Loads the children declared in XAML into this frame.
            InitializeComponent();
        }
    }
}
