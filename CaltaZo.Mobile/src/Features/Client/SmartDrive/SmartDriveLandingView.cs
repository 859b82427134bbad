/*
 * A Xamarin.Forms content view whose layout comes entirely from its paired XAML markup.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class SmartDriveLandingView : ContentView
    {
        public SmartDriveLandingView()
        {
            // Loads the XAML-declared elements; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
