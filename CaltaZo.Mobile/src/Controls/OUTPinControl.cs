using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The one-time-pin box: digits only, at most 6 with StrictOtp and 4 otherwise, over an
    /// underline. Pin holds what was typed; PinValid turns true once it has all its digits.
    /// </summary>
    public class OUTPinControl : ContentView
    {
        public static readonly BindableProperty PinProperty =
            BindableProperty.Create(nameof(Pin), typeof(string), typeof(OUTPinControl), string.Empty, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((OUTPinControl)b).OnPinChanged());

        public static readonly BindableProperty PinValidProperty =
            BindableProperty.Create(nameof(PinValid), typeof(bool), typeof(OUTPinControl), false, BindingMode.TwoWay);

        public static readonly BindableProperty StrictOtpProperty =
            BindableProperty.Create(nameof(StrictOtp), typeof(bool), typeof(OUTPinControl), false, propertyChanged: (b, o, n) => ((OUTPinControl)b).OnPinChanged());

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(OUTPinControl), Color.Default);

        public static readonly BindableProperty TextSizeProperty =
            BindableProperty.Create(nameof(TextSize), typeof(double), typeof(OUTPinControl), 35d);

        public static readonly BindableProperty UnderlineColorProperty =
            BindableProperty.Create(nameof(UnderlineColor), typeof(Color), typeof(OUTPinControl), Color.Gray);

        private readonly TransparentEntry _entry;

        public OUTPinControl()
        {
            _entry = new TransparentEntry { Keyboard = Keyboard.Numeric, HorizontalTextAlignment = TextAlignment.Center, AutomationId = "txtPin" };
            _entry.SetBinding(Entry.TextProperty, new Binding(nameof(Pin), BindingMode.TwoWay, source: this));
            _entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
            _entry.SetBinding(Entry.FontSizeProperty, new Binding(nameof(TextSize), source: this));

            var underline = new BoxView { HeightRequest = 1 };
            underline.SetBinding(BoxView.ColorProperty, new Binding(nameof(UnderlineColor), source: this));

            Content = new StackLayout { Spacing = 0, WidthRequest = 200, Children = { _entry, underline } };
            OnPinChanged();
        }

        public string Pin
        {
            get => (string)GetValue(PinProperty);
            set => SetValue(PinProperty, value);
        }

        public bool PinValid
        {
            get => (bool)GetValue(PinValidProperty);
            set => SetValue(PinValidProperty, value);
        }

        public bool StrictOtp
        {
            get => (bool)GetValue(StrictOtpProperty);
            set => SetValue(StrictOtpProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        public Color UnderlineColor
        {
            get => (Color)GetValue(UnderlineColorProperty);
            set => SetValue(UnderlineColorProperty, value);
        }

        private int PinLength => StrictOtp ? 6 : 4;

        private void OnPinChanged()
        {
            if (_entry == null)
                return;

            _entry.MaxLength = PinLength;
            var pin = Pin ?? string.Empty;
            PinValid = pin.Length == PinLength && int.TryParse(pin, out _);
        }
    }
}
