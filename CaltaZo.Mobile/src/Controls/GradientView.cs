using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A plain area filled from TintColor to GradientFadeToColor; the platform renderer draws it.
    /// </summary>
    public class GradientView : View
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(GradientView), Color.Default);

        public static readonly BindableProperty GradientFadeToColorProperty =
            BindableProperty.Create(nameof(GradientFadeToColor), typeof(Color), typeof(GradientView), Color.Default);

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
