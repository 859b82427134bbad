/*
 * Xamarin.Forms page code-behind; its XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistSendInviteView : ContentPage
    {
        public PanicAssistSendInviteView()
        {
            // Builds the XAML-declared controls; run it before touching them.
            InitializeComponent();
        }
    }
}
