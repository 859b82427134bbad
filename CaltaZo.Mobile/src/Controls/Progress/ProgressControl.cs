using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Progress
{
    /// <summary>
    /// The bar across the top of a claim's steps showing how far through it the user is (Progress
    /// from 0 to 1).
    /// </summary>
    public class ProgressControl : ContentView
    {
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(double), typeof(ProgressControl), 0d);

        public ProgressControl()
        {
            var bar = new ProgressBar { ProgressColor = Color.FromHex("#00A651"), HeightRequest = 4 };
            bar.SetBinding(ProgressBar.ProgressProperty, new Binding(nameof(Progress), source: this));
            Content = bar;
        }

        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }
    }
}
