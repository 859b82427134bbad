/*
 * Code-behind for a XAML view compiled at build time; its constructor only loads the markup.
 */
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmergencyTypeView
    {
        public EmergencyTypeView()
        {
            // Builds the elements declared in XAML; named fields stay null until this runs.
            InitializeComponent();
        }
    }
}
