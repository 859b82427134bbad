using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionFailureView : ContentPage
    {
        public PermissionFailureView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((PermissionFailureViewModel)BindingContext).DoneCommand.Execute(null);
            // The page is left through DoneCommand, which honours the caller's behaviour.
            return true;
        }
    }
}
