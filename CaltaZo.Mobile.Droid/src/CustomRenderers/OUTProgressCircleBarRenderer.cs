/*
 * Draws a circular progress ring for an OUTProgressCircleBar: a full track circle, and on top of
 * it an arc from the top whose sweep matches BalanceProgress as a percentage. Stroke width and
 * colours are read from the element once, when it is first attached. After that, only
 * BalanceProgress changes are followed, and each one triggers a redraw. The ring's bounds are set
 * in OnSizeChanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class OUTProgressCircleBarRenderer : ViewRenderer<OUTProgressCircleBar, OUTProgressCircleBarRenderer>
  {
    Paint primaryPaint;
    Paint backgroundPaint;
    private RectF rectF;
    int progress;
    float strokeWidth;
    Xamarin.Forms.Color strokeColor;
    Xamarin.Forms.Color trackColor;

    int width;
    int height;
    float left;
    float right;
    float top;
    float bottom;
    int primarySwipeangle;


    public OUTProgressCircleBarRenderer(Context context) : base(context)
    {
      // Lets this view group run its own drawing, which Android view groups skip by default.
      this.SetWillNotDraw(false);
    }

    /// <summary>
    /// Takes the settings directly instead of reading them from an element; no paints are created
    /// here.
    /// </summary>
    public OUTProgressCircleBarRenderer(Context context, int Width, int Height, int BalanceProgress, int StrokeWidth, Xamarin.Forms.Color StrokeColor, Xamarin.Forms.Color TrackColor) : base(context)
    {
      this.SetWillNotDraw(false);
      this.width = Width;
      this.height = Height;
      this.progress = BalanceProgress;
      this.strokeWidth = StrokeWidth;
      strokeColor = StrokeColor;
      trackColor = TrackColor;
    }

    protected override void OnElementChanged(ElementChangedEventArgs<OUTProgressCircleBar> e)
    {
      base.OnElementChanged(e);

      // Returns when an old element is being replaced, so settings and paints are set up only on
      // the first attach.
      if (e.OldElement != null || this.Element == null)
        return;

      this.initialiseVariables();

      OUTProgressCircleBarRenderer OUTProgressCircleBarRenderer = new OUTProgressCircleBarRenderer(this.Context);
      this.SetNativeControl(OUTProgressCircleBarRenderer);
    }

    protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      base.OnElementPropertyChanged(sender, e);

      if (Element == null || Control == null)
        return;

      OUTProgressCircleBar element = Element;

      if (e.PropertyName == OUTProgressCircleBar.BalanceProgressProperty.PropertyName)
      {
        progress = (int)Element.BalanceProgress;
        this.Invalidate();
      }
    }

    private void initialiseVariables()
    {
      strokeWidth = this.Element.StrokeWidth;
      strokeColor = this.Element.StrokeColor;
      trackColor = this.Element.TrackColor;
      progress = (int)this.Element.BalanceProgress;

      backgroundPaint = new Paint();
      backgroundPaint.AntiAlias = true;
      backgroundPaint.SetStyle(Paint.Style.Stroke);
      // The track is 80% of the stroke width: 10 dp becomes 8 dp, which is 16 px at density 2.
      backgroundPaint.StrokeWidth = ConvertDpToPixels((float)(strokeWidth - (strokeWidth * 0.2)));
      backgroundPaint.Color = trackColor.ToAndroid();


      primaryPaint = new Paint();
      primaryPaint.AntiAlias = true;
      primaryPaint.SetStyle(Paint.Style.Stroke);
      primaryPaint.StrokeWidth = ConvertDpToPixels((float)strokeWidth);
      primaryPaint.StrokeCap = Paint.Cap.Round;
      primaryPaint.Color = strokeColor.ToAndroid();

    }
    protected override bool DrawChild(Canvas canvas, Android.Views.View child, long drawingTime)
    {
      // The full track circle is drawn first, so the progress arc is painted over it.
      canvas.DrawArc(rectF, 0, 360, false, this.backgroundPaint);     
      // Uses integer arithmetic: 25 gives 90 degrees, and 33 gives 118 (11880 / 100, truncated).
      primarySwipeangle = progress * 360 / 100;
      // 270 degrees is the top of the circle, so the arc grows clockwise from there.
      canvas.DrawArc(rectF, 270, primarySwipeangle, false, this.primaryPaint);
      return base.DrawChild(canvas, child, drawingTime);
    }

    protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
    {
      base.OnSizeChanged(w, h, oldw, oldh);
      // Shrinks the box by 8% and centres it in the view. For a 200 by 200 view, w becomes 184,
      // left 8 and right 192.
      w = (int)(w - (w) * 0.08);
      h = (int)(h - (h) * 0.08);
      left = (this.Width - w) / 2;
      right = w + left;
      top = (this.Height - h) / 2;
      bottom = h + top;
      this.rectF = new RectF();
      rectF.Set(left, top, right, bottom);
      this.width = w;
      this.height = h;
      this.Invalidate();
    }

    private float ConvertDpToPixels(float dp)
    {
      // Multiplies by the screen density; for example, 10 dp at 2.75 gives 27.5 px.
      var pixel = (float)(dp * this.Resources.DisplayMetrics.Density);
      return pixel;
    }

    private float ConvertPixelsToDp(float pixels)
    {
      var dp = (float)(pixels / this.Resources.DisplayMetrics.Density);
      return dp;
    }
  }
}
