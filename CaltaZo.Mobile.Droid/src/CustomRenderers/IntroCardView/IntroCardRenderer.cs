/*
 * Draws a two-part card in a native Android view. The bottom part is a rounded rectangle filled
 * with a colour or a vertical gradient. The top part covers the upper area and has a curved bump
 * dipping below its lower edge. The Xamarin.Forms renderer creates one FlowIntroCardView and
 * copies the element's colour, gradient, shadow, nudge and height values onto it when an element
 * attaches. After that it forwards each property change by name. The view's setters store values
 * and, once the view has a non-zero size, rebuild the cached Path and shader objects; OnDraw only
 * paints what is cached.
 */
using Android.Content;
using Android.Graphics;
using CaltaZo.Mobile.Controls.DynamicFlow;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.CustomRenderers.IntroCardView
{
    /// <summary>
    /// Bridges FlowIntroCard to FlowIntroCardView. _introCard keeps the same instance passed to
    /// SetNativeControl, so later property changes reach it without casting Control.
    /// </summary>
    public class FlowIntroCardRenderer : ViewRenderer<FlowIntroCard, FlowIntroCardView>
    {
        private FlowIntroCardView _introCard;

        public FlowIntroCardRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FlowIntroCard> e)
        {
            base.OnElementChanged(e);

            // The native view is created only on the first attach; a later element change reuses
            // it and just reapplies the values below.
            if (Control == null)
            {
                _introCard = new FlowIntroCardView(Context);
                SetNativeControl(_introCard);
            }

            // A null new element means the renderer is being detached, so there is nothing to
            // copy.
            if (e.NewElement == null)
            {
                return;
            }

            // Colour setters rebuild the shapes once the view has a size, so new colours show
            // straight away.
            _introCard.TopBaseColor = e.NewElement.TopBaseColor.ToAndroid();
            _introCard.BottomBaseColor = e.NewElement.BottomBaseColor.ToAndroid();
            _introCard.NudgeDepth = e.NewElement.NudgeDepth;
            // The gradient flag setters do not rebuild by themselves. They are assigned before the
            // fade-colour and TopContentHeight setters, and the rebuilds those setters trigger
            // then pick up the flags.
            _introCard.TopGradientEnabled = e.NewElement.TopGradientEnabled;
            _introCard.BottomGradientEnabled = e.NewElement.BottomGradientEnabled;
            _introCard.TopGradientFadeToColor = e.NewElement.TopGradientFadeToColor.ToAndroid();
            _introCard.BottomGradientFadeToColor = e.NewElement.BottomGradientFadeToColor.ToAndroid();
            _introCard.ShadowEnabled = e.NewElement.ShadowEnabled;
            _introCard.TopContentHeight = e.NewElement.TopContentHeight;
            _introCard.BottomContentHeight = e.NewElement.BottomContentHeight;
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Guards against property changes raised while no native view exists yet.
            if (_introCard == null)
            {
                return;
            }

            if (e.PropertyName == FlowIntroCard.TopBaseColorProperty.PropertyName)
            {
                _introCard.TopBaseColor = Element.TopBaseColor.ToAndroid();
            }
            else if (e.PropertyName == FlowIntroCard.BottomBaseColorProperty.PropertyName)
            {
                _introCard.BottomBaseColor = Element.BottomBaseColor.ToAndroid();
            }
            else if (e.PropertyName == FlowIntroCard.NudgeDepthProperty.PropertyName)
            {
                _introCard.NudgeDepth = Element.NudgeDepth;
            }
            else if (e.PropertyName == FlowIntroCard.TopGradientEnabledProperty.PropertyName)
            {
                // Toggling a gradient flag alone does not rebuild the shapes. The new choice shows
                // at the next size change or at the next setter that rebuilds.
                _introCard.TopGradientEnabled = Element.TopGradientEnabled;
            }
            else if (e.PropertyName == FlowIntroCard.BottomGradientEnabledProperty.PropertyName)
            {
                _introCard.BottomGradientEnabled = Element.BottomGradientEnabled;
            }
            else if (e.PropertyName == FlowIntroCard.TopGradientFadeToColorProperty.PropertyName)
            {
                _introCard.TopGradientFadeToColor = Element.TopGradientFadeToColor.ToAndroid();
            }
            else if (e.PropertyName == FlowIntroCard.BottomGradientFadeToColorProperty.PropertyName)
            {
                _introCard.BottomGradientFadeToColor = Element.BottomGradientFadeToColor.ToAndroid();
            }
            else if (e.PropertyName == FlowIntroCard.ShadowEnabledProperty.PropertyName)
            {
                _introCard.ShadowEnabled = Element.ShadowEnabled;
            }
            else if (e.PropertyName == FlowIntroCard.TopContentHeightProperty.PropertyName)
            {
                _introCard.TopContentHeight = Element.TopContentHeight;
            }
            else if (e.PropertyName == FlowIntroCard.BottomContentHeightProperty.PropertyName)
            {
                _introCard.BottomContentHeight = Element.BottomContentHeight;
            }
        }
    }

    /// <summary>
    /// Holds the card's paints, paths and shaders. The paths are built for one specific width and
    /// height, and are replaced whenever the size or a shape-affecting property changes.
    /// </summary>
    public class FlowIntroCardView : Android.Views.View
    {
        private Paint _bottomPaint;
        private Paint _topPaint;

        private Path _topPath;
        private Path _bottomPath;

        private Paint _shadowPaint;
        private Path _shadowPath;
        /// <summary>
        /// Kept in a field so Dispose can release it together with the shadow paint that uses it.
        /// </summary>
        private BlurMaskFilter _blurMaskFilter;

        private Color _topGradientFadeToColor;
        private Color _bottomGradientFadeToColor;

        private bool _shadowEnabled;
        private int _nudgeDepth;
        private Color _topBaseColor;
        private Color _bottomBaseColor;
        private LinearGradient _topGradient;
        private LinearGradient _bottomGradient;
        private int _topContentHeight;
        private int _bottomContentHeight;

        /// <summary>
        /// Gradients default to on, so a card with no explicit flags is drawn with fades rather
        /// than flat colours.
        /// </summary>
        private bool _topGradientEnabled = true;
        private bool _bottomGradientEnabled = true;
        /// <summary>
        /// Corner radius in dp, converted to pixels by GetCornerRadiusPixels; for example, 30 dp is
        /// 60 px at a density of 2.
        /// </summary>
        private int _cornerRadius = 30;

        public FlowIntroCardView(Context context) : base(context)
        {
            // Top paint
            _topPaint = new Paint(PaintFlags.AntiAlias);
            _topPaint.SetStyle(Paint.Style.Fill);

            // Bottom paint
            _bottomPaint = new Paint(PaintFlags.AntiAlias);
            _bottomPaint.SetStyle(Paint.Style.Fill);

            var color = Color.Black.ToArgb();
            var opacity = Color.GetAlphaComponent(color);
            var red = Color.GetRedComponent(color);
            var green = Color.GetGreenComponent(color);
            var blue = Color.GetBlueComponent(color);

            // Scales the alpha of opaque black to 15 percent: 255 * 0.15 = 38.25, which rounds to
            // 38, giving a faint black.
            opacity = (int) Java.Lang.Math.Round(opacity * 0.15);

            // Shadow paint
            _blurMaskFilter = new BlurMaskFilter(Context.ToPixels(5), BlurMaskFilter.Blur.Outer);
            _shadowPaint = new Paint(PaintFlags.AntiAlias);
            _shadowPaint.SetMaskFilter(_blurMaskFilter);
            _shadowPaint.Color = Color.Argb(Java.Lang.Math.Round((float) opacity), red, green, blue);
            _shadowPaint.SetShadowLayer(Context.ToPixels(5), 0.0f, -1.0f, _shadowPaint.Color);

            // Set through the field directly, so no layout request or rebuild runs while the view
            // has no size.
            _nudgeDepth = 15;

            // Goes through the setter, but RebuildShapes does nothing yet because Width and Height
            // are still zero.
            BottomBaseColor = Color.Black;
        }

        /// <summary>
        /// Changing CornerRadius does not rebuild the paths; the new radius is used the next time
        /// they are built.
        /// </summary>
        public int CornerRadius
        {
            get => _cornerRadius;
            set => _cornerRadius = value;
        }

        public Color TopBaseColor
        {
            get => _topBaseColor;
            set
            {
                _topBaseColor = value;
                RebuildShapes();
            }
        }

        public Color BottomBaseColor
        {
            get => _bottomBaseColor;
            set
            {
                _bottomBaseColor = value;
                RebuildShapes();
            }
        }

        protected override void OnWindowVisibilityChanged(Android.Views.ViewStates visibility)
        {
            base.OnWindowVisibilityChanged(visibility);
            // Forces a redraw whenever the window's visibility changes, so the cached paths are
            // painted again when the view comes back.
            Invalidate();
        }

        public Color TopGradientFadeToColor
        {
            get => _topGradientFadeToColor;
            set
            {
                _topGradientFadeToColor = value;
                RebuildShapes();
            }
        }

        public Color BottomGradientFadeToColor
        {
            get => _bottomGradientFadeToColor;
            set
            {
                _bottomGradientFadeToColor = value;
                RebuildShapes();
            }
        }

        public bool TopGradientEnabled
        {
            get => _topGradientEnabled;
            set => _topGradientEnabled = value;
        }

        public bool BottomGradientEnabled
        {
            get => _bottomGradientEnabled;
            set => _bottomGradientEnabled = value;
        }

        public bool ShadowEnabled
        {
            get => _shadowEnabled;
            set
            {
                _shadowEnabled = value;
                // RequestLayout rebuilds the paths only when the size actually changes.
                RequestLayout();
            }
        }

        public int NudgeDepth
        {
            get => _nudgeDepth;
            set
            {
                _nudgeDepth = value;
                // NudgeDepth and TopContentHeight both request layout and also rebuild straight
                // away at the current size.
                RequestLayout();
                RebuildShapes();
            }
        }

        public int TopContentHeight
        {
            get => _topContentHeight;
            set
            {
                _topContentHeight = value;
                RequestLayout();
                RebuildShapes();
            }
        }

        public int BottomContentHeight
        {
            get => _bottomContentHeight;
            set
            {
                _bottomContentHeight = value;
                // Only requests layout; the paths are not rebuilt here.
                RequestLayout();
            }
        }

        /// <summary>
        /// Rebuilds both paths at the current size and schedules a redraw. Before the first layout,
        /// Width and Height are zero, so it does nothing and OnSizeChanged builds the shapes later.
        /// </summary>
        private void RebuildShapes()
        {
            if (Width > 0 && Height > 0)
            {
                CreateBaseShape(Width, Height);
                CreateTopShape(Width, Height);
                Invalidate();
            }
        }

        /// <summary>
        /// Converts CornerRadius from dp to whole pixels; at density 2.5, 30 dp becomes 75.
        /// Convert.ToInt16 throws OverflowException for results above 32767.
        /// </summary>
        private int GetCornerRadiusPixels()
        {
            return System.Convert.ToInt16(Java.Lang.Math.Round(Context.ToPixels(CornerRadius)));
        }

        /// <summary>
        /// Builds a rounded rectangle over the full w by h area. Each side stops radius pixels
        /// short of a corner, and each corner is a quadratic curve whose control point is the true
        /// corner. For w=300, h=200, radius=30, the path starts at (30,0), runs to (270,0), then
        /// curves through control (300,0) to (300,30), and continues clockwise back to (30,0).
        /// </summary>
        private void CreateBaseShape(int w, int h)
        {
            // The previous native objects are disposed before being replaced, since each rebuild
            // allocates new ones.
            _bottomPath?.Dispose();
            _bottomGradient?.Dispose();

            var radius = GetCornerRadiusPixels();

            var path = new Path();
            var p1 = new Point(0, 0);
            var p2 = new Point(w, 0);
            var p3 = new Point(w, h);
            var p4 = new Point(0, h);

            var p2Left = new Point(radius, 0);
            var p2Right = new Point(w - radius, 0);
            var p2Down = new Point(w, radius);

            var p3Up = new Point(w, h - radius);
            var p3Left = new Point(w - radius, h);
            var p4Right = new Point(radius, h);

            var p4Up = new Point(0, h - radius);
            var p1Down = new Point(0, radius);

            path.MoveTo(p2Left.X, p2Left.Y);
            path.LineTo(p2Right.X, p2Right.Y);
            path.QuadTo(p2.X, p2.Y, p2Down.X, p2Down.Y);
            path.LineTo(p3Up.X, p3Up.Y);
            path.QuadTo(p3.X, p3.Y, p3Left.X, p3Left.Y);
            path.LineTo(p4Right.X, p4Right.Y);
            path.QuadTo(p4.X, p4.Y, p4Up.X, p4Up.Y);
            path.LineTo(p1Down.X, p1Down.Y);
            path.QuadTo(p1.X, p1.Y, p2Left.X, p2Left.Y);

            _bottomPath = path;

            // With the gradient off, the shader is cleared and the paint uses BottomBaseColor.
            if (BottomGradientEnabled)
            {
                // A vertical gradient from BottomBaseColor at y=0 to BottomGradientFadeToColor at
                // y=h; the Mirror tiling only matters outside that span.
                _bottomGradient = new LinearGradient(0, 0, 0, h, BottomBaseColor, BottomGradientFadeToColor,
                    Shader.TileMode.Mirror);
                _bottomPaint.SetShader(_bottomGradient);
            }
            else
            {
                _bottomGradient = null;
                _bottomPaint.SetShader(null);
                _bottomPaint.Color = BottomBaseColor;
            }
        }

        /// <summary>
        /// Returns a new dstWidth by dstHeight bitmap with bm scaled to fit, centred, and a blurred
        /// coloured shadow beside it. An alpha-only mask of bm is drawn, then bm is drawn again
        /// offset by dx, dy in SrcOut mode, which keeps only the part of the offset copy outside
        /// the original. That mask is painted in color through a blur of size pixels, and bm is
        /// drawn on top. The target rectangle is shrunk by dx and dy so the offset copy fits.
        /// </summary>
        public Bitmap AddShadow(Bitmap bm, int dstHeight, int dstWidth, Color color, int size, float dx, float dy)
        {
            var mAlphaBuilder = Bitmap.CreateBitmap(dstWidth, dstHeight, Bitmap.Config.Alpha8);

            var mMask = new Matrix();
            var src = new RectF(0, 0, bm.Width, bm.Height);
            var dst = new RectF(0, 0, dstWidth - dx, dstHeight - dy);

            mMask.SetRectToRect(src, dst, Matrix.ScaleToFit.Center);

            var drawMatrix = new Matrix(mMask);
            drawMatrix.PostTranslate(dx, dy);

            var c = new Canvas(mAlphaBuilder);
            var p = new Paint(PaintFlags.AntiAlias);
            c.DrawBitmap(bm, mMask, p);

            p.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcOut));
            c.DrawBitmap(bm, drawMatrix, p);

            var blurMask = new BlurMaskFilter(size, BlurMaskFilter.Blur.Normal);
            p.Reset();
            p.AntiAlias = true;
            p.Color = color;
            p.SetMaskFilter(blurMask);
            p.FilterBitmap = true;

            var mOutlineCacheBitmap = Bitmap.CreateBitmap(dstWidth, dstHeight, Bitmap.Config.Argb8888);

            var outlineCanvas = new Canvas(mOutlineCacheBitmap);

            outlineCanvas.DrawBitmap(mAlphaBuilder, 0.0f, 0.0f, p);

            // Draw the original image over top
            outlineCanvas.DrawBitmap(bm, mMask, null);

            mAlphaBuilder.Recycle();

            return mOutlineCacheBitmap;
        }


        /// <summary>
        /// Android calls this after layout whenever the size changes, including the first change
        /// from 0 by 0; both paths are rebuilt for the new w and h.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            CreateBaseShape(w, h);
            CreateTopShape(w, h);
        }

        /// <summary>
        /// Builds the upper shape. It follows the card's top edge with the same rounded corners,
        /// runs down both sides to a divider line at y=top, and returns along that line. Near x =
        /// 60 dp the divider dips into a bump made of three cubic curves; the path is filled with
        /// an implicit close.
        /// </summary>
        private void CreateTopShape(int w, int h)
        {
            _topPath?.Dispose();

            if (_topGradient != null)
            {
                _topGradient.Dispose();
            }

            // The bump's size scales with NudgeDepth. At density 1 and the default of 15: side =
            // 15*1.5*4 = 90, curveDepth = 15/1.5 = 10, and position = 22.5.
            var nudgeDepthPixels = Context.ToPixels(NudgeDepth);
            var side = (float) (nudgeDepthPixels * 1.5 * 4);
            var curveDepth = (float) (nudgeDepthPixels / 1.5);
            var position = side / 4;

            // left is -1, so the nudge offsets are negative and top - offset moves points
            // downward. In the example, nudgeTop is -5, nudgeBottom is -16 and nudgeRight is -2,
            // so the bump's deepest points sit 16 px below top.
            var left = -1;
            // Divider height is TopContentHeight in dp when non-zero; otherwise it is half the
            // view height using integer division, so h=301 gives 150.
            var top = TopContentHeight != 0 ? Context.ToPixels(TopContentHeight) : h / 2;

            var nudgeTop = left * 0.5f * curveDepth;
            var curveLeftOne = -1.3f * position;
            var curveLeftTwo = 1.3f * position;
            var curveRightOne = -2 * position;
            var curveRightTwo = 2 * position;
            var nudgeBottom = left * 1.6f * curveDepth;
            var nudgeLeftOne = -0.6f * position;
            var nudgeLeftTwo = 0.6f * position;
            var nudgeRight = left * 0.2f * curveDepth;
            var nudgeRightOne = -1.57f * position;
            var nudgeRightTwo = 1.57f * position;

            float right = w;
            // Centre of the bump, 60 dp from the left edge. With the example values the bump spans
            // x from 15 to 105, that is rightSpace ± 2*position.
            float rightSpace = Context.ToPixels(60);

            var radius = GetCornerRadiusPixels();

            var point1 = new Point(radius, 0);
            var point2 = new Point(w - radius, 0);
            var point3 = new Point(w, radius);
            var point4 = new Point(0, radius);
            var point5 = new Point(0, 0);
            var point6 = new Point(w, 0);
            var point7 = new Point(0, Java.Lang.Math.Round(top));
            var point8 = new Point(Java.Lang.Math.Round(right), Java.Lang.Math.Round(top));
            var point9 = new Point(Java.Lang.Math.Round(rightSpace + nudgeLeftOne),
                Java.Lang.Math.Round(top - nudgeBottom));
            var point10 = new Point(Java.Lang.Math.Round(rightSpace + nudgeLeftTwo),
                Java.Lang.Math.Round(top - nudgeBottom));
            var point11 = new Point(Java.Lang.Math.Round(rightSpace + curveLeftOne),
                Java.Lang.Math.Round((top - nudgeTop)));
            var point12 = new Point(Java.Lang.Math.Round(rightSpace + curveLeftTwo),
                Java.Lang.Math.Round(top - nudgeTop));
            var point13 = new Point(Java.Lang.Math.Round(rightSpace + curveRightOne), Java.Lang.Math.Round(top));
            var point14 = new Point(Java.Lang.Math.Round(rightSpace + curveRightTwo), Java.Lang.Math.Round(top));
            var point15 = new Point(Java.Lang.Math.Round(rightSpace + nudgeRightOne),
                Java.Lang.Math.Round(top - nudgeRight));
            var point16 = new Point(Java.Lang.Math.Round(rightSpace + nudgeRightTwo),
                Java.Lang.Math.Round(top - nudgeRight));

            var path = new Path();

            // Starts at the bump's right end (point14) and goes to the right edge at y=top. It
            // then climbs the right side, rounds the top-right and top-left corners, descends the
            // left side to y=top, and runs along to the bump's left end (point13).
            path.MoveTo(point14.X, point14.Y);
            path.LineTo(point8.X, point8.Y);
            path.LineTo(point3.X, point3.Y);
            path.QuadTo(point6.X, point6.Y, point2.X, point2.Y);
            path.LineTo(point1.X, point1.Y);
            path.QuadTo(point5.X, point5.Y, point4.X, point4.Y);
            path.LineTo(point7.X, point7.Y);
            path.LineTo(point13.X, point13.Y);
            // Draws the bump from left to right. point13 eases via point15 to point11 at top+5.
            // point9 and point10, both at top+16, form the bottom before point12 at top+5. point16
            // then eases back up to point14 on the divider line.
            path.CubicTo(point15.X, point15.Y, point15.X, point15.Y, point11.X, point11.Y);
            path.CubicTo(point9.X, point9.Y, point10.X, point10.Y, point12.X, point12.Y);
            path.CubicTo(point16.X, point16.Y, point16.X, point16.Y, point14.X, point14.Y);

            _topPath = path;

            if (TopGradientEnabled)
            {
                _topGradient = new LinearGradient(0, 0, 0, h, TopBaseColor, TopGradientFadeToColor,
                    Shader.TileMode.Mirror);
                _topPaint.SetShader(_topGradient);
            }
            else
            {
                _topGradient = null;
                _topPaint.SetShader(null);
                _topPaint.Color = TopBaseColor;
            }
        }

        /// <summary>
        /// Paints in the order shadow, bottom, top, so the top shape covers the bottom one where
        /// they overlap. Each path is skipped while it is null, as it is before the first size
        /// change.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (ShadowEnabled && _shadowPath != null)
            {
                canvas.DrawPath(_shadowPath, _shadowPaint);
            }

            if (_bottomPath != null)
            {
                canvas.DrawPath(_bottomPath, _bottomPaint);
            }

            if (_topPath != null)
            {
                canvas.DrawPath(_topPath, _topPaint);
            }
        }

        /// <summary>
        /// Releases the Java-backed paints, shaders, filter and paths, and nulls each field so a
        /// second Dispose call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_topPaint != null)
                {
                    _topPaint.Dispose();
                    _topPaint = null;
                }

                if (_bottomPaint != null)
                {
                    _bottomPaint.Dispose();
                    _bottomPaint = null;
                }

                if (_shadowPaint != null)
                {
                    _shadowPaint.Dispose();
                    _shadowPaint = null;
                }

                if (_blurMaskFilter != null)
                {
                    _blurMaskFilter.Dispose();
                    _blurMaskFilter = null;
                }

                if (_topGradient != null)
                {
                    _topGradient.Dispose();
                    _topGradient = null;
                }

                if (_bottomGradient != null)
                {
                    _bottomGradient.Dispose();
                    _bottomGradient = null;
                }

                if (_topPath != null)
                {
                    _topPath.Dispose();
                    _topPath = null;
                }

                if (_bottomPath != null)
                {
                    _bottomPath.Dispose();
                    _bottomPath = null;
                }

                if (_shadowPath != null)
                {
                    _shadowPath.Dispose();
                    _shadowPath = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
