/*
 * Code-behind for a Xamarin.Forms page compiled from its XAML at build time, with no logic of its
 * own.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankingDetailsLinkProductConfirmationView : ContentPage
    {
        public BankingDetailsLinkProductConfirmationView()
        {
            // Creates the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
