using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Aura
{
    /// <summary>
    /// The row of tabs over the panic-assistance details form: Personal, Vehicle, Medical and
    /// Emergency; a tap runs that tab's command and underlines it.
    /// </summary>
    public class AuraUpdateDetailsControl : ContentView
    {
        public static readonly BindableProperty PersonalCommandProperty =
            BindableProperty.Create(nameof(PersonalCommand), typeof(ICommand), typeof(AuraUpdateDetailsControl));

        public static readonly BindableProperty VehicleCommandProperty =
            BindableProperty.Create(nameof(VehicleCommand), typeof(ICommand), typeof(AuraUpdateDetailsControl));

        public static readonly BindableProperty MedicalCommandProperty =
            BindableProperty.Create(nameof(MedicalCommand), typeof(ICommand), typeof(AuraUpdateDetailsControl));

        public static readonly BindableProperty EmergencyCommandProperty =
            BindableProperty.Create(nameof(EmergencyCommand), typeof(ICommand), typeof(AuraUpdateDetailsControl));

        public AuraUpdateDetailsControl()
        {
            var tabs = new Grid { ColumnSpacing = 0 };
            var lines = new BoxView[4];
            string[] titles = { "Personal", "Vehicle", "Medical", "Emergency" };
            BindableProperty[] commands = { PersonalCommandProperty, VehicleCommandProperty, MedicalCommandProperty, EmergencyCommandProperty };

            for (var i = 0; i < titles.Length; i++)
            {
                var index = i;
                lines[i] = new BoxView { HeightRequest = 3, Color = Color.FromHex("#00A651"), IsVisible = i == 0 };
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

        public ICommand PersonalCommand
        {
            get => (ICommand)GetValue(PersonalCommandProperty);
            set => SetValue(PersonalCommandProperty, value);
        }

        public ICommand VehicleCommand
        {
            get => (ICommand)GetValue(VehicleCommandProperty);
            set => SetValue(VehicleCommandProperty, value);
        }

        public ICommand MedicalCommand
        {
            get => (ICommand)GetValue(MedicalCommandProperty);
            set => SetValue(MedicalCommandProperty, value);
        }

        public ICommand EmergencyCommand
        {
            get => (ICommand)GetValue(EmergencyCommandProperty);
            set => SetValue(EmergencyCommandProperty, value);
        }
    }
}
