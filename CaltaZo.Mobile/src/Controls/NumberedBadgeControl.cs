using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The round badge that numbers a step of a form ("1", "2", ...).
    /// </summary>
    public class NumberedBadgeControl : ContentView
    {
        public static readonly BindableProperty NumberProperty =
            BindableProperty.Create(nameof(Number), typeof(int), typeof(NumberedBadgeControl), 0);

        public NumberedBadgeControl()
        {
            var number = new Label
            {
                TextColor = Color.White,
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            number.SetBinding(Label.TextProperty, new Binding(nameof(Number), source: this));

            Content = new Frame
            {
                HasShadow = false,
                Padding = 0,
                CornerRadius = 14,
                HeightRequest = 28,
                WidthRequest = 28,
                BackgroundColor = Color.FromHex("#3C2E5E"),
                Content = number
            };
        }

        public int Number
        {
            get => (int)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }
    }
}
