using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistRegisteredLandingView : ContentPage
    {
        public PanicAssistRegisteredLandingView()
        {
            InitializeComponent();
        }
    }
}
