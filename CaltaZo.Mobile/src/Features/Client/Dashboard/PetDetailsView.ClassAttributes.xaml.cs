using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Features/Client/Dashboard/Details/PetDetailsView.xaml")]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [ExcludeFromCodeCoverage]
    public partial class PetDetailsView : ContentPage
    {
    }
}
