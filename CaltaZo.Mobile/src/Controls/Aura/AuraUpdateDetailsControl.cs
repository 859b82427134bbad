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
            Content = TabRow.Create(this, new[] { "Personal", "Vehicle", "Medical", "Emergency" },
                new[] { PersonalCommandProperty, VehicleCommandProperty, MedicalCommandProperty, EmergencyCommandProperty }, 0);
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
