/*
 * Fills the whole view with a diagonal linear gradient from TintColor to GradientFadeToColor.
 * OnSizeChanged builds the rectangle path and the first shader. Until then both colour setters
 * only store their value; afterwards they rebuild the shader at the current size. The shader sits
 * on the single Paint that OnDraw uses with the path, and Dispose releases the paint, gradient and
 * path.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using System;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.CustomRenderers.GradientBox
{
    public class GradientBoxView : View
    {
        /// <summary>
        /// Anti-aliased fill paint; its Color is the stored value behind TintColor, and its shader
        /// is the gradient.
        /// </summary>
        private Paint _paint;
        private Path _path;
        /// <summary>
        /// Null until the first OnSizeChanged; the colour setters test it to know whether the view
        /// has a size to build a shader for.
        /// </summary>
        private LinearGradient _gradient;
        private Color _gradientFadeToColor;

        public GradientBoxView(Context context) : base(context)
        {
            _paint = new Paint(PaintFlags.AntiAlias);
            _paint.SetStyle(Paint.Style.Fill);
            TintColor = Color.Black;
        }

        public Color TintColor
        {
            get { return _paint.Color; }
            set
            {
                _paint.Color = value;
                if (_gradient != null)
                    RebuildGradient();
                Invalidate();
            }
        }

        protected override void OnWindowVisibilityChanged(ViewStates visibility)
        {
            base.OnWindowVisibilityChanged(visibility);
            Invalidate();
        }

        public Color GradientFadeToColor
        {
            get { return _gradientFadeToColor; }
            set
            {
                // Rebuilds the shader once the view has been laid out, then invalidates the view.
                _gradientFadeToColor = value;
                if (_gradient != null)
                    RebuildGradient();
                Invalidate();
            }
        }

        private void RebuildGradient()
        {
            // The gradient runs from 70% of the width along the top edge to the bottom-left corner
            // and mirrors beyond that line; for a 200×100 view it goes from (140, 0) to (0, 100).
            _gradient = new LinearGradient((float)(Width * 0.7), 0, 0, Height, TintColor, GradientFadeToColor, Shader.TileMode.Mirror);
            _paint.SetShader(_gradient);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // The path is the full w×h rectangle, traced clockwise from the top-left corner and
            // back.
            Point bl = new Point(Java.Lang.Math.Round(0f), h);
            Point br = new Point(Java.Lang.Math.Round((float)w), h);

            Point tl = new Point(0, 0);
            Point tr = new Point(Java.Lang.Math.Round((float)w), 0);

            Path path = new Path();
            path.MoveTo(tl.X, tl.Y);
            path.LineTo(tr.X, tr.Y);
            path.LineTo(br.X, br.Y);
            path.LineTo(bl.X, bl.Y);
            path.LineTo(tl.X, tl.Y);

            _path = path;

            RebuildGradient();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            canvas.DrawPath(_path, _paint);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_paint != null)
                {
                    _paint.Dispose();
                    _paint = null;
                }
                if (_gradient != null)
                {
                    _gradient.Dispose();
                    _gradient = null;
                }
                if (_path != null)
                {
                    _path.Dispose();
                    _path = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
