/*
 * Partial view whose constructor loads its XAML at runtime instead of from compiled XAML, by
 * routing InitializeComponent to __InitComponentRuntime.
 */
using CaltaZo.Mobile.Behaviours;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class ScoreCardView : ContentView
    {
        public ScoreCardView()
        {
            InitializeComponent();
        }
#pragma warning disable CS0108
        private void InitializeComponent()
        {
            this.__InitComponentRuntime();
        }
#pragma warning restore CS0108
    }
}
