using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A Button that, with GradientEnabled, is filled from TintColor to GradientFadeToColor
    /// (reversed when GradientInverted) and raised by Elevation; the platform renderer draws it.
    /// Without a gradient it is a plain button in its BackgroundColor.
    /// </summary>
    public class OUTGradientButton : Button
    {
        public static readonly BindableProperty GradientEnabledProperty =
            BindableProperty.Create(nameof(GradientEnabled), typeof(bool), typeof(OUTGradientButton), false);

        public static readonly BindableProperty GradientInvertedProperty =
            BindableProperty.Create(nameof(GradientInverted), typeof(bool), typeof(OUTGradientButton), false);

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(OUTGradientButton), Color.Default);

        public static readonly BindableProperty GradientFadeToColorProperty =
            BindableProperty.Create(nameof(GradientFadeToColor), typeof(Color), typeof(OUTGradientButton), Color.Default);

        public static readonly BindableProperty ElevationProperty =
            BindableProperty.Create(nameof(Elevation), typeof(float), typeof(OUTGradientButton), 0f);

        public bool GradientEnabled
        {
            get => (bool)GetValue(GradientEnabledProperty);
            set => SetValue(GradientEnabledProperty, value);
        }

        public bool GradientInverted
        {
            get => (bool)GetValue(GradientInvertedProperty);
            set => SetValue(GradientInvertedProperty, value);
        }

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

        public float Elevation
        {
            get => (float)GetValue(ElevationProperty);
            set => SetValue(ElevationProperty, value);
        }
    }
}
