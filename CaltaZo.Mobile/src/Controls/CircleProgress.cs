using System;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A ring whose green arc, drawn clockwise from the top, covers Percent (0 to 100) of it.
    /// </summary>
    public class CircleProgress : ContentView
    {
        private const double StrokeThickness = 6;

        public static readonly BindableProperty PercentProperty =
            BindableProperty.Create(nameof(Percent), typeof(double), typeof(CircleProgress), 0d, propertyChanged: (b, o, n) => ((CircleProgress)b).UpdateArc());

        private readonly Ellipse _arc;

        public CircleProgress()
        {
            _arc = new Ellipse { Stroke = new SolidColorBrush(Color.FromHex("#00A651")), StrokeThickness = StrokeThickness, Rotation = -90 };
            Content = new Grid
            {
                Children =
                {
                    new Ellipse { Stroke = new SolidColorBrush(Color.FromHex("#E6E6E6")), StrokeThickness = StrokeThickness },
                    _arc
                }
            };
        }

        public double Percent
        {
            get => (double)GetValue(PercentProperty);
            set => SetValue(PercentProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateArc();
        }

        /// <summary>
        /// The arc is a dash as long as Percent of the circumference followed by a gap for the
        /// rest; dash lengths are counted in stroke widths.
        /// </summary>
        private void UpdateArc()
        {
            var diameter = Math.Min(Width, Height) - StrokeThickness;
            if (diameter <= 0)
                return;

            var circumference = Math.PI * diameter / StrokeThickness;
            var dash = circumference * Math.Max(0, Math.Min(100, Percent)) / 100;
            _arc.StrokeDashArray = new DoubleCollection { dash, circumference };
        }
    }
}
