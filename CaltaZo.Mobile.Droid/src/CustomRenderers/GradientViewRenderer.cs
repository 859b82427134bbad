/*
 * Draws a rectangle filled with a linear gradient that runs from a tint colour to a fade-to
 * colour, and maps a Forms GradientView element onto it. The renderer creates one native view,
 * copies the tint, background and fade-to colours when an element is attached, and updates them as
 * those properties change. The native view builds its path and gradient only in OnSizeChanged.
 * Before that, the colour setters just store the colour; after that, they rebuild the gradient at
 * the current size.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using CaltaZo.Mobile.Droid.CustomRenderers;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using Math = Java.Lang.Math;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class GradientView : AView
  {
    /// <summary>
    /// Fill paint: its colour holds TintColor, and its shader is the current gradient.
    /// </summary>
    Paint _paint;
    Path _path;
    LinearGradient _gradient;
    Android.Graphics.Color _gradientFadeToColor;

    public GradientView(Context context) : base(context)
    {
      _paint = new Paint(PaintFlags.AntiAlias);
      _paint.SetStyle(Paint.Style.Fill);
      TintColor = Android.Graphics.Color.Black;
    }

    public Android.Graphics.Color TintColor
    {
      get { return _paint.Color; }
      set
      {
        _paint.Color = value;
        UpdateGradient();
        Invalidate();
      }
    }

    protected override void OnWindowVisibilityChanged(ViewStates visibility)
    {
      base.OnWindowVisibilityChanged(visibility);
      Invalidate();
    }


    public Android.Graphics.Color GradientFadeToColor
    {
      get { return _gradientFadeToColor; }
      set
      {
        _gradientFadeToColor = value;
        UpdateGradient();
        Invalidate();
      }
    }

    /// <summary>
    /// Returns while no gradient exists yet, because the first gradient is made in OnSizeChanged
    /// from the colours current at that time. The old shader is disposed only after the paint has
    /// switched to the new one.
    /// </summary>
    void UpdateGradient()
    {
      if (_gradient == null)
        return;
      LinearGradient old = _gradient;
      // The gradient runs from (1,0) to (0,Height), and Mirror tiling reflects the colours beyond
      // that line.
      _gradient = new LinearGradient(1, 0, 0, Height, TintColor, GradientFadeToColor, Shader.TileMode.Mirror);
      _paint.SetShader(_gradient);
      old.Dispose();
    }

    /// <summary>
    /// The four points trace the view's full bounds: top-left, top-right, bottom-right,
    /// bottom-left, then back to top-left. For w 300 and h 100 this gives a 300 by 100 rectangle.
    /// </summary>
    protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
    {
      // Define polygon
      Point p1 = new Point(Math.Round(0.0f), h);
      Point p2 = new Point(Math.Round((float)w), h);
      Point p3 = new Point(0, 0);
      Point p4 = new Point(Math.Round((float)w), 0);

      // Draw path
      Path path = new Path();
      path.MoveTo(p3.X, p3.Y);
      path.LineTo(p4.X, p4.Y);
      path.LineTo(p2.X, p2.Y);
      path.LineTo(p1.X, p1.Y);
      path.LineTo(p3.X, p3.Y);
      _path = path;

      // Gradient
      _gradient = new LinearGradient(1, 0, 0, h, TintColor, GradientFadeToColor, Shader.TileMode.Mirror);
      _paint.SetShader(_gradient);
    }

    /// <summary>
    /// Relies on OnSizeChanged having set _path before the first draw.
    /// </summary>
    protected override void OnDraw(Canvas canvas)
    {
      base.OnDraw(canvas);

      // Draw
      canvas.DrawPath(_path, _paint);
    }

    /// <summary>
    /// Releases the native paint, shader and path only when disposing is true, and nulls each
    /// field.
    /// </summary>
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

  public class GradientViewRenderer : ViewRenderer<Controls.GradientView, GradientView>
  {
    GradientView _box;

    public GradientViewRenderer(Context context) : base(context) { }


    protected override void OnElementChanged(ElementChangedEventArgs<Controls.GradientView> e)
    {
      base.OnElementChanged(e);

      // The native view is created only once, when no control exists yet; later element changes
      // reuse it.
      if (Control == null)
      {
        _box = new GradientView(Context);
        SetNativeControl(_box);
      }

      if (e.NewElement != null)
      {
        _box.TintColor = e.NewElement.TintColor.ToAndroid();
        // A Default background is mapped to transparent rather than left at the platform default.
        if (e.NewElement.BackgroundColor == Xamarin.Forms.Color.Default)
        {
          _box.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }
        else
        {
          _box.SetBackgroundColor(e.NewElement.BackgroundColor.ToAndroid());
        }
        _box.GradientFadeToColor = e.NewElement.GradientFadeToColor.ToAndroid();
      }

    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      base.OnElementPropertyChanged(sender, e);

      if (_box != null)
      {
        if (e.PropertyName == Controls.GradientView.TintColorProperty.PropertyName)
        {
          _box.TintColor = Element.TintColor.ToAndroid();
        }
        else if (e.PropertyName == Controls.GradientView.BackgroundColorProperty.PropertyName)
        {
          if (Element.BackgroundColor == Xamarin.Forms.Color.Default)
          {
            _box.SetBackgroundColor(Android.Graphics.Color.Transparent);
          }
          else
          {
            _box.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
          }
        }
        else if (e.PropertyName == Controls.GradientView.GradientFadeToColorProperty.PropertyName)
        {
          _box.GradientFadeToColor = Element.GradientFadeToColor.ToAndroid();
        }

      }
    }
  }
}
