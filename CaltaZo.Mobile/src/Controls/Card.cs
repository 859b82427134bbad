using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The white card that holds a page's body below its header. Inverted draws it on the header
    /// colour instead; with GradientEnabled its background is TintColor.
    /// </summary>
    public class Card : ContentView
    {
        public static readonly BindableProperty InvertedProperty =
            BindableProperty.Create(nameof(Inverted), typeof(bool), typeof(Card), false, propertyChanged: OnLookChanged);

        public static readonly BindableProperty GradientEnabledProperty =
            BindableProperty.Create(nameof(GradientEnabled), typeof(bool), typeof(Card), false, propertyChanged: OnLookChanged);

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(Card), Color.Default, propertyChanged: OnLookChanged);

        public Card()
        {
            Padding = new Thickness(20);
            UpdateBackground();
        }

        public bool Inverted
        {
            get => (bool)GetValue(InvertedProperty);
            set => SetValue(InvertedProperty, value);
        }

        public bool GradientEnabled
        {
            get => (bool)GetValue(GradientEnabledProperty);
            set => SetValue(GradientEnabledProperty, value);
        }

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue) => ((Card)bindable).UpdateBackground();

        private void UpdateBackground()
        {
            if (GradientEnabled && TintColor != Color.Default)
                BackgroundColor = TintColor;
            else
                BackgroundColor = Inverted ? Color.Transparent : Color.White;
        }
    }
}
