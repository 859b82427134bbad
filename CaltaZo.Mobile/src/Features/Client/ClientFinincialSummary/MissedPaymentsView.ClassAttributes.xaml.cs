using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MissedPaymentsView : ContentPage
    {
    }
}
