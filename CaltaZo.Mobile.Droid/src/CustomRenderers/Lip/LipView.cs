/*
 * Draws a filled mound anchored to the bottom edge and scaled to the view's size. Each time the
 * size changes, OnSizeChanged recomputes the outline from the width and height, then disposes the
 * previous path and replaces it. OnDraw fills the outline with the solid TintColor paint and skips
 * drawing until a path exists. After Dispose the paint is gone, and setting TintColor throws
 * ObjectDisposedException.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using System;

namespace CaltaZo.Mobile.Droid.CustomRenderers.Lip
{
    public class LipView : View
    {
        private Paint _paint;
        private Path _path;

        public LipView(Context context) : base(context)
        {
            // Plain solid fill paint without the anti-alias flag; its Color stores TintColor.
            _paint = new Paint();
            _paint.SetStyle(Paint.Style.Fill);
            TintColor = Color.Black;
        }

        public Color TintColor
        {
            get { return _paint.Color; }
            set
            {
                if (_paint == null)
                    throw new ObjectDisposedException(GetType().Name);
                _paint.Color = value;
                Invalidate();
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Horizontal offsets are multiples of a quarter of the width measured from the centre,
            // so ±2 units reach the left and right edges; integer division makes an odd width of
            // 201 centre on 100.
            int halfSlitWidth = w / 2;
            float sizeMultiplier = w / 4.0f;

            // Vertical offsets are fractions of lip_height, which is two thirds of h, measured up
            // from the bottom edge.
            float lip_height = (float)(h / 1.5);

            float curveTopHeight = 0.5f * lip_height;

            float curveTL2X = (-1.3f * sizeMultiplier);
            float curveBL2X = (1.3f * sizeMultiplier);

            float curveTL1X = (-2f * sizeMultiplier);
            float curveBL1X = (2f * sizeMultiplier);

            float curveTL1Y = 1.6f * lip_height;

            float curveBRX = (-0.6f * sizeMultiplier);
            float curveBLX = (0.6f * sizeMultiplier);

            float curveBR1Y = 0.25f * lip_height;

            float curveBR1X = (-1.55f * sizeMultiplier);
            float curveBL1pX = (1.55f * sizeMultiplier);

            // With w = 200 and h = 150, sizeMultiplier is 50 and lip_height is 100. The control
            // points br1 and bl1 then land at (70, -10) and (130, -10), above the view, while tl
            // and bl sit at (35, 100) and (165, 100).
            Point br1 = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBRX), Java.Lang.Math.Round(h - curveTL1Y));
            Point bl1 = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBLX), Java.Lang.Math.Round(h - curveTL1Y));

            Point tl = new Point(Java.Lang.Math.Round(halfSlitWidth + curveTL2X), Java.Lang.Math.Round(h - curveTopHeight));
            Point bl = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBL2X), Java.Lang.Math.Round(h - curveTopHeight));

            Point tl1 = new Point(Java.Lang.Math.Round(halfSlitWidth + curveTL1X), h);
            Point bl1p = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBL1X), h);

            Point br1p = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBR1X), Java.Lang.Math.Round(h - curveBR1Y));
            Point bl1pp = new Point(Java.Lang.Math.Round(halfSlitWidth + curveBL1pX), Java.Lang.Math.Round(h - curveBR1Y));

            _path?.Dispose();
            var path = new Path();

            // The outline starts at the bottom-right corner, runs along the bottom to the
            // bottom-left, curves up to tl, arches over to bl and curves back down to the start,
            // and the fill closes it; in the 200×150 example the arch's midpoint reaches y = 17.5,
            // inside the view.
            path.MoveTo(bl1p.X, bl1p.Y);
            path.LineTo(tl1.X, tl1.Y);
            path.CubicTo(br1p.X, br1p.Y, br1p.X, br1p.Y, tl.X, tl.Y);

            path.CubicTo(br1.X, br1.Y, bl1.X, bl1.Y, bl.X, bl.Y);

            path.CubicTo(bl1pp.X, bl1pp.Y, bl1pp.X, bl1pp.Y, bl1p.X, bl1p.Y);

            _path = path;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (_path != null && _paint != null)
                canvas.DrawPath(_path, _paint);
        }

        protected override void OnWindowVisibilityChanged(ViewStates visibility)
        {
            base.OnWindowVisibilityChanged(visibility);
            Invalidate();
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
