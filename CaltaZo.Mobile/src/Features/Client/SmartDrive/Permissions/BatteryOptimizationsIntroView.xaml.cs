/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Permissions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BatteryOptimizationsIntroView : ContentPage
    {
        public BatteryOptimizationsIntroView()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
