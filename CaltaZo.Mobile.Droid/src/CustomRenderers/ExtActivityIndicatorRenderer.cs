/*
 * Tints the spinning drawable of an activity indicator with the element's colour, or removes any
 * tint when the colour is Default. This runs only from OnElementChanged, once a native control
 * exists.
 */
using Android.Content;
using Android.Graphics;
using CaltaZo.Mobile.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class ExtActivityIndicatorRenderer : ActivityIndicatorRenderer
  {
    public ExtActivityIndicatorRenderer(Context context) : base(context) { }

    protected override void OnElementChanged(ElementChangedEventArgs<ActivityIndicator> e)
    {
      base.OnElementChanged(e);

      // Component has been changed, and reloaded.
      if (Control != null)
      {
        UpdateColor();
      }
    }

    void UpdateColor()
    {
      Xamarin.Forms.Color color = Element.Color;
      // Default means no colour was set on the element.
      if (color != Xamarin.Forms.Color.Default)
      {
        Control?.IndeterminateDrawable?.SetColorFilter(color.ToAndroid());
      }
      else
      {
        Control?.IndeterminateDrawable?.ClearColorFilter();  // restore the theme defaults
      }
    }
  }
}
