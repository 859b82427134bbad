/*
 * Defines a page whose layout comes entirely from compiled XAML, with a custom analyzer rule
 * suppressed for the whole file and restored after the namespace.
 */
#pragma warning disable AvoidNetworkAwareCheckRule // Avoid methods that check if the device is connected to Internet
using Serilog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Xamarin.Forms.PlatformConfiguration;
using CaltaZo.Mobile.Controls;
using Prism.Navigation;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InviteConfirmationView : ContentPage
	{
        public InviteConfirmationView()
        {
            // Builds the page's elements from its XAML, so named controls stay null until this
            // call runs.
            InitializeComponent();
        }
	}
}
#pragma warning restore AvoidNetworkAwareCheckRule // Avoid methods that check if the device is connected to Internet
