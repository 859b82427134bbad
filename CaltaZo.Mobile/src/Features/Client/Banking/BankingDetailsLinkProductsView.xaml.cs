/*
 * Each time this Xamarin.Forms page appears, it copies the bank account name from its view model
 * into a span defined in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankingDetailsLinkProductsView : ContentPage
    {
        public BankingDetailsLinkProductsView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The binding context must already be a BankingDetailsLinkProductsViewModel here, or
            // the cast yields null.
            var vm = BindingContext as BankingDetailsLinkProductsViewModel;
            BankAccountNameSpan.Text = vm.BankAccountName;
        }
    }
}
