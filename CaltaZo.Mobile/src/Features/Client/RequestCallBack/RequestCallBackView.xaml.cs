/*
 * Code-behind for a Xamarin.Forms page that has no logic beyond loading its XAML, which is
 * compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.RequestCallBack
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestCallBackView : ContentPage
    {
        public RequestCallBackView()
        {
            // Builds the controls declared in XAML; named elements stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
