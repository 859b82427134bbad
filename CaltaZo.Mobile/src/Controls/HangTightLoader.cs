using Lottie.Forms;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The looping "hang tight" animation (LoaderAnimation, a Lottie file) shown while work runs,
    /// sized by LoaderWidth and LoaderHeight.
    /// </summary>
    public class HangTightLoader : ContentView
    {
        public static readonly BindableProperty LoaderAnimationProperty =
            BindableProperty.Create(nameof(LoaderAnimation), typeof(string), typeof(HangTightLoader));

        public static readonly BindableProperty LoaderWidthProperty =
            BindableProperty.Create(nameof(LoaderWidth), typeof(double), typeof(HangTightLoader), -1d);

        public static readonly BindableProperty LoaderHeightProperty =
            BindableProperty.Create(nameof(LoaderHeight), typeof(double), typeof(HangTightLoader), -1d);

        public HangTightLoader()
        {
            var animation = new AnimationView { AutoPlay = true, RepeatCount = int.MaxValue, HorizontalOptions = LayoutOptions.Center };
            animation.SetBinding(AnimationView.AnimationProperty, new Binding(nameof(LoaderAnimation), source: this));
            animation.SetBinding(WidthRequestProperty, new Binding(nameof(LoaderWidth), source: this));
            animation.SetBinding(HeightRequestProperty, new Binding(nameof(LoaderHeight), source: this));
            Content = animation;
        }

        public string LoaderAnimation
        {
            get => (string)GetValue(LoaderAnimationProperty);
            set => SetValue(LoaderAnimationProperty, value);
        }

        public double LoaderWidth
        {
            get => (double)GetValue(LoaderWidthProperty);
            set => SetValue(LoaderWidthProperty, value);
        }

        public double LoaderHeight
        {
            get => (double)GetValue(LoaderHeightProperty);
            set => SetValue(LoaderHeightProperty, value);
        }
    }
}
