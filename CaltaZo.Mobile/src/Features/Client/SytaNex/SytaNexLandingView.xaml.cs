using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SytaNex
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SytaNexLandingView : ContentPage
    {
        public SytaNexLandingView()
        {
            InitializeComponent();
        }
    }
}
