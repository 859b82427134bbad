using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A box filled from TintColor to GradientFadeToColor; the platform renderer draws it.
    /// </summary>
    public class GradientBox : View
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(GradientBox), Color.Default);

        public static readonly BindableProperty GradientFadeToColorProperty =
            BindableProperty.Create(nameof(GradientFadeToColor), typeof(Color), typeof(GradientBox), Color.Default);

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        public Color GradientFadeToColor
        {
            get => (Color)GetValue(GradientFadeToColorProperty);
            set => SetValue(GradientFadeToColorProperty, value);
        }
    }
}
