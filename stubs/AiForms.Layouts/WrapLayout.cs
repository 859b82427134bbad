// Stand-in for AiForms.Layouts.WrapLayout: lays children out left to right, wrapping to a new row when the
// width is used up. With UniformColumns > 0 every child gets the same width, that many to a row.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    public class WrapLayout : Layout<View>
    {
        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(WrapLayout), 4d,
                propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());

        public static readonly BindableProperty UniformColumnsProperty =
            BindableProperty.Create(nameof(UniformColumns), typeof(int), typeof(WrapLayout), 0,
                propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public int UniformColumns
        {
            get => (int)GetValue(UniformColumnsProperty);
            set => SetValue(UniformColumnsProperty, value);
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var rows = Arrange(widthConstraint);
            var width = rows.Count == 0 ? 0 : rows.Max(r => r.Last().Bounds.Right);
            var height = rows.Count == 0 ? 0 : rows.Last().Max(c => c.Bounds.Bottom);
            return new SizeRequest(new Size(width, height));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var row in Arrange(width))
            {
                foreach (var cell in row)
                {
                    LayoutChildIntoBoundingRegion(cell.View, new Rectangle(x + cell.Bounds.X, y + cell.Bounds.Y, cell.Bounds.Width, cell.Bounds.Height));
                }
            }
        }

        List<List<(View View, Rectangle Bounds)>> Arrange(double width)
        {
            var rows = new List<List<(View View, Rectangle Bounds)>>();
            var uniformWidth = UniformColumns > 0 && !double.IsInfinity(width)
                ? Math.Max(0, (width - Spacing * (UniformColumns - 1)) / UniformColumns)
                : (double?)null;
            double left = 0, top = 0, rowHeight = 0;
            List<(View View, Rectangle Bounds)> row = null;

            foreach (var child in Children.Where(c => c.IsVisible))
            {
                var size = child.Measure(uniformWidth ?? width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                var childWidth = uniformWidth ?? size.Width;
                var full = row != null && (UniformColumns > 0 ? row.Count == UniformColumns : left + childWidth > width);
                if (row == null || full)
                {
                    top += row == null ? 0 : rowHeight + Spacing;
                    left = 0;
                    rowHeight = 0;
                    row = new List<(View View, Rectangle Bounds)>();
                    rows.Add(row);
                }

                row.Add((child, new Rectangle(left, top, childWidth, size.Height)));
                left += childWidth + Spacing;
                rowHeight = Math.Max(rowHeight, size.Height);
            }

            return rows;
        }
    }
}
