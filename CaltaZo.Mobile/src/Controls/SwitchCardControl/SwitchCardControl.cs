using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.SwitchCardControl
{
    /// <summary>
    /// A card that a tap switches on and off (IsSelected): it shows PrimaryImage while off and
    /// SecondoryImage while on, over its LabelText.
    /// </summary>
    public class SwitchCardControl : ContentView
    {
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SwitchCardControl), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SwitchCardControl)b).UpdateLook());

        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(nameof(LabelText), typeof(string), typeof(SwitchCardControl));

        public static readonly BindableProperty PrimaryImageProperty =
            BindableProperty.Create(nameof(PrimaryImage), typeof(string), typeof(SwitchCardControl), propertyChanged: (b, o, n) => ((SwitchCardControl)b).UpdateLook());

        public static readonly BindableProperty SecondoryImageProperty =
            BindableProperty.Create(nameof(SecondoryImage), typeof(string), typeof(SwitchCardControl), propertyChanged: (b, o, n) => ((SwitchCardControl)b).UpdateLook());

        private readonly Image _image = new Image { HeightRequest = 40, HorizontalOptions = LayoutOptions.Center };
        private readonly Frame _card;

        public SwitchCardControl()
        {
            var label = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(LabelText), source: this));

            _card = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                Padding = 10,
                Content = new StackLayout { Children = { _image, label } }
            };
            _card.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsSelected = !IsSelected) });
            Content = _card;
            UpdateLook();
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string PrimaryImage
        {
            get => (string)GetValue(PrimaryImageProperty);
            set => SetValue(PrimaryImageProperty, value);
        }

        public string SecondoryImage
        {
            get => (string)GetValue(SecondoryImageProperty);
            set => SetValue(SecondoryImageProperty, value);
        }

        private void UpdateLook()
        {
            if (_card == null)
                return;

            _image.Source = IsSelected ? SecondoryImage : PrimaryImage;
            _card.BorderColor = IsSelected ? Color.FromHex("#00A651") : Color.FromHex("#D9D9D9");
        }
    }
}
