/*
 * Code-behind for a compiled XAML page that reroutes the hardware back button to the view model's
 * done command.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeDebitOrderSuccessView : ContentPage
    {
        public ChangeDebitOrderSuccessView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((ChangeDebitOrderSuccessViewModel)BindingContext).DoneCommand.Execute(null);
            // True marks the press handled, suppressing default back navigation.
            return true;
        }
    }
}
