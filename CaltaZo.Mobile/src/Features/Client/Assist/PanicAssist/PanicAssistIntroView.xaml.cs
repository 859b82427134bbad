/*
 * Code-behind for a XAML-defined page with no logic beyond loading its markup.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public partial class PanicAssistIntroView : ContentPage
    {

        public PanicAssistIntroView()
        {
            InitializeComponent();
        }
    }
}
