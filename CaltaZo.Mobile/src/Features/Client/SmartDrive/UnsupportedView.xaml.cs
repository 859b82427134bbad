/*
 * Xamarin.Forms view whose content comes from its XAML, excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    [ExcludeFromCodeCoverage]
    public partial class UnsupportedView : ContentView
    {
        public UnsupportedView()
        {
            // Loads the XAML layout; without it the view shows nothing.
            InitializeComponent();
        }
    }
}
