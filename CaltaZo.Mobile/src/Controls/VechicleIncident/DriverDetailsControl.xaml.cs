/*
 * A Xamarin.Forms view whose layout is loaded from compiled XAML. It exposes a vehicle-incident
 * driver and a phone-book command as bindable properties, so a hosting page can bind both. Each
 * property starts as null and binds two-way by default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.VechicleIncident
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverDetailsControl : ContentView
    {
        /// <summary>
        /// With the default two-way mode, a value set on this property is pushed back to the bound
        /// source driver.
        /// </summary>
        public static readonly BindableProperty DriverProperty = BindableProperty.Create(
            nameof(Driver),
            typeof(BindableVehicleIncidentDriver),
            typeof(ContentView),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty PhoneBookCommandProperty = BindableProperty.Create(nameof(PhoneBookCommand),
        typeof(ICommand),
        typeof(ContentView),
        null,
        BindingMode.TwoWay);

        public BindableVehicleIncidentDriver Driver
        {
            get => (BindableVehicleIncidentDriver)GetValue(DriverProperty);
            set => SetValue(DriverProperty, value);
        }

        public ICommand PhoneBookCommand
        {
            get => (ICommand)GetValue(PhoneBookCommandProperty);
            set => SetValue(PhoneBookCommandProperty, value);
        }

        public DriverDetailsControl()
        {
            // Loads the compiled XAML layout, which must happen before any named child elements
            // are used.
            InitializeComponent();
        }
    }
}
