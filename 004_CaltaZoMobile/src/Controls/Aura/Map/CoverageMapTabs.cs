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
            var tabs = new Grid { ColumnSpacing = 0 };
            var lines = new BoxView[2];
            string[] titles = { "Medical", "Armed response" };
            BindableProperty[] commands = { MedicalCommandProperty, ArmedCommandProperty };

            for (var i = 0; i < titles.Length; i++)
            {
                var index = i;
                lines[i] = new BoxView { HeightRequest = 3, Color = Color.FromHex("#00A651"), IsVisible = false };
                var tab = new StackLayout
                {
                    Children = { new Label { Text = titles[i], FontSize = 14, HorizontalTextAlignment = TextAlignment.Center }, lines[i] }
                };
                tab.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() =>
                    {
                        for (var j = 0; j < lines.Length; j++)
                            lines[j].IsVisible = j == index;

                        var command = (ICommand)GetValue(commands[index]);
                        if (command?.CanExecute(null) == true)
                            command.Execute(null);
                    })
                });
                tabs.Children.Add(tab, i, 0);
            }

            Content = tabs;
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
