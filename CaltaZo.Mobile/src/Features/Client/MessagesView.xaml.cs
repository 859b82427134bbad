/*
 * Backs a Xamarin.Forms page whose XAML is compiled at build time and excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagesView : ContentPage
    {
        public MessagesView()
        {
            // Builds the controls declared in XAML, so they can't be used before this call.
            InitializeComponent();
        }
    }
}
