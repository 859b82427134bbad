/*
 * Extends the AppCompat button renderer for an OUTGradientButton. It can paint a rounded
 * top-to-bottom gradient as the background, switches the text to a fixed light colour while the
 * button is disabled, and applies elevation and padding in pixels. On attach it sets the disabled
 * colour and the gradient where they apply. Afterwards, gradient, tint and fade-to changes redraw
 * the background, IsEnabled changes swap the text colours, and every property change reapplies the
 * padding. The enabled text colours are captured the first time the disabled colour is applied, so
 * they can be restored later.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.View;
using CaltaZo.Mobile.Controls;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class OUTGradientButtonRenderer : Xamarin.Forms.Platform.Android.AppCompat.ButtonRenderer
  {
    Xamarin.Forms.Color StartColor { get; set; }
    Xamarin.Forms.Color EndColor { get; set; }
    bool GradientEnabled { get; set; }

    public OUTGradientButtonRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
    {
      base.OnElementChanged(e);

      if (Control == null || Element == null)
      {
        return;
      }

      OUTGradientButton button = e.NewElement as OUTGradientButton;

      // The disabled text colour is applied only when the button is disabled; enabling it later
      // brings back the normal colour.
      if (!button.IsEnabled)
      {
        SetDisabledTextColor();
      }

      if (button.GradientEnabled)
      {
        SetGradientBackground(button);
      }
    }

    private void SetGradientBackground(OUTGradientButton button)
    {
      if (button.GradientEnabled)
      {
        // The Forms background is made transparent before the gradient drawable is set on the
        // renderer.
        button.BackgroundColor = Xamarin.Forms.Color.Transparent;

        CreateGradient(button.CornerRadius, button.GradientInverted, button.TintColor, button.GradientFadeToColor);
      }
      else
      {
        // Without a gradient, the button's own background colour is set on the renderer view.
        this.SetBackgroundColor(button.BackgroundColor.ToAndroid());
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      base.OnElementPropertyChanged(sender, e);

      OUTGradientButton button = Element as OUTGradientButton;

      if (e.PropertyName == OUTGradientButton.GradientEnabledProperty.PropertyName ||
        e.PropertyName == OUTGradientButton.TintColorProperty.PropertyName ||
        e.PropertyName == OUTGradientButton.GradientFadeToColorProperty.PropertyName)
      {
        SetGradientBackground(button);
      }

      if (e.PropertyName == OUTGradientButton.ElevationProperty.PropertyName)
      {
        Elevate(Control, button?.Elevation ?? default);
      }

      // Runs on every property change while the button is disabled, reapplying the light colour.
      // The enabled colours come back only on the IsEnabled change itself.
      if (!button.IsEnabled)
      {
        SetDisabledTextColor();
      }
      else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
      {
        RestoreTextColor(button);
      }

      // Called after every property change, so the element's padding replaces any padding the base
      // renderer set.
      AddPadding();
    }

    void AddPadding()
    {
      Control.SetPadding(
          GetPixels(((OUTGradientButton)Element).Padding.Left),
          GetPixels(((OUTGradientButton)Element).Padding.Top),
          GetPixels(((OUTGradientButton)Element).Padding.Right),
          GetPixels(((OUTGradientButton)Element).Padding.Bottom));
    }

    void Elevate(AView view, double elevation)
    {
      int pixels = GetPixels(elevation);

      ViewCompat.SetElevation(view, pixels);
    }

    /// <summary>
    /// Converts device-independent units to pixels and rounds to the nearest integer. For example,
    /// 4.3 at density 2.0 gives 8.6, which rounds to 9.
    /// </summary>
    int GetPixels(double originalValue) =>
    (int)Math.Round(Context.ToPixels((float)originalValue), 0);

    /// <summary>
    /// Creates a rounded rectangle with a gradient.
    /// </summary>
    /// <param name="cornerRadius">Corner radius in dp.</param>
    /// <param name="gradientInverted">If true, the gradient gets inverted.</param>
    /// 
    public void CreateGradient(int cornerRadius, bool gradientInverted, Xamarin.Forms.Color startColor, Xamarin.Forms.Color endColor)
    {
      // The corner radius is converted from dp to pixels before it is given to the drawable.
      float radius = Context.ToPixels(cornerRadius);

      // The first colour goes at the top, so inverting swaps which colour is on top.
      GradientDrawable gradient = new GradientDrawable(
              GradientDrawable.Orientation.TopBottom,
              new int[] { (int)(gradientInverted ? endColor.ToAndroid() : startColor.ToAndroid()), (int)(gradientInverted ? startColor.ToAndroid() : endColor.ToAndroid()) });
      // Eight values give an x and a y radius for each of the four corners, so all corners have
      // the same rounding.
      gradient.SetCornerRadii(new float[] { radius, radius, radius, radius, radius, radius, radius, radius });

      this.SetBackground(gradient);
    }

    /// <summary>
    /// Null until the button is first disabled; after that it holds the text colours the control
    /// had before the light colour was applied.
    /// </summary>
    Android.Content.Res.ColorStateList _enabledTextColors;

    void SetDisabledTextColor()
    {
      if (_enabledTextColors == null)
      {
        _enabledTextColors = Control.TextColors;
      }

      Control.SetTextColor(new AColor(250, 250, 250));
    }

    /// <summary>
    /// An explicit element text colour takes precedence. Otherwise the captured colours return, and
    /// if none were captured the text colour is left unchanged.
    /// </summary>
    private void RestoreTextColor(OUTGradientButton button)
    {
      if (!button.TextColor.IsDefault)
      {
        Control.SetTextColor(button.TextColor.ToAndroid());
      }
      else if (_enabledTextColors != null)
      {
        Control.SetTextColor(_enabledTextColors);
      }
    }

  }
}
