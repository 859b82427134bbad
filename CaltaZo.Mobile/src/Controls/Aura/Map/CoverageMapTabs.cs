using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Aura.Map
{
    /// <summary>
    /// The coverage map's two tabs, Medical and Armed response; a tap runs that tab's command
    /// (which shows its coverage) and underlines it.
    /// </summary>
    public class CoverageMapTabs : ContentView
    {
        public static readonly BindableProperty MedicalCommandProperty =
            BindableProperty.Create(nameof(MedicalCommand), typeof(ICommand), typeof(CoverageMapTabs));

        public static readonly BindableProperty ArmedCommandProperty =
            BindableProperty.Create(nameof(ArmedCommand), typeof(ICommand), typeof(CoverageMapTabs));

        public CoverageMapTabs()
        {
            Content = TabRow.Create(this, new[] { "Medical", "Armed response" },
                new[] { MedicalCommandProperty, ArmedCommandProperty }, -1);
        }

        public ICommand MedicalCommand
        {
            get => (ICommand)GetValue(MedicalCommandProperty);
            set => SetValue(MedicalCommandProperty, value);
        }

        public ICommand ArmedCommand
        {
            get => (ICommand)GetValue(ArmedCommandProperty);
            set => SetValue(ArmedCommandProperty, value);
        }
    }
}
