/*
 * Xamarin.Forms content view whose constructor only loads the layout defined in its paired XAML.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class ScoreCardView : ContentView
    {
        public ScoreCardView()
        {
            InitializeComponent();
        }
    }
}
