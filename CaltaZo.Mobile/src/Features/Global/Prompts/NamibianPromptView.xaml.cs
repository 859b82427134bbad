using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global.Prompts
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NamibianPromptView : ContentPage
    {
        public NamibianPromptView()
        {
            InitializeComponent();
        }
    }
}
