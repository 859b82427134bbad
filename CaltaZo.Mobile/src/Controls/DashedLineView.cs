using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A vertical line down the middle of its area in LineColor, made of DashSize dashes with
    /// WhiteSize gaps (a WhiteSize of 0 gives a solid line).
    /// </summary>
    public class DashedLineView : ContentView
    {
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(DashedLineView), Color.Gray, propertyChanged: OnLineChanged);

        public static readonly BindableProperty DashSizeProperty =
            BindableProperty.Create(nameof(DashSize), typeof(double), typeof(DashedLineView), 5d, propertyChanged: OnLineChanged);

        public static readonly BindableProperty WhiteSizeProperty =
            BindableProperty.Create(nameof(WhiteSize), typeof(double), typeof(DashedLineView), 5d, propertyChanged: OnLineChanged);

        private const double Thickness = 2;
        private readonly Line _line = new Line { StrokeThickness = Thickness, HorizontalOptions = LayoutOptions.Center };

        public DashedLineView()
        {
            Content = _line;
            UpdateLine();
        }

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        public double DashSize
        {
            get => (double)GetValue(DashSizeProperty);
            set => SetValue(DashSizeProperty, value);
        }

        public double WhiteSize
        {
            get => (double)GetValue(WhiteSizeProperty);
            set => SetValue(WhiteSizeProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            _line.Y2 = height;
        }

        private static void OnLineChanged(BindableObject bindable, object oldValue, object newValue) => ((DashedLineView)bindable).UpdateLine();

        /// <summary>
        /// Dash and gap lengths are counted in stroke widths.
        /// </summary>
        private void UpdateLine()
        {
            _line.Stroke = new SolidColorBrush(LineColor);
            _line.StrokeDashArray = WhiteSize > 0 ? new DoubleCollection { DashSize / Thickness, WhiteSize / Thickness } : null;
        }
    }
}
