using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanLicenceDiskView : ContentPage
    {
        public ScanLicenceDiskView()
        {
            InitializeComponent();
        }
    }
}
