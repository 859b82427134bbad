/*
 * Code-behind for a XAML page, compiled at build time, with no logic beyond loading its layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistManageMembersView : ContentPage
    {
        public PanicAssistManageMembersView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
