/*
 * Code-behind for a Xamarin.Forms view whose XAML is compiled at build time and which holds no
 * logic of its own.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class ChangeDebitOrderConfirmationView
    {
        
        public ChangeDebitOrderConfirmationView()
        {
            // Builds the controls declared in the XAML; the view stays empty without this call.
            InitializeComponent();
        }
    }
}
