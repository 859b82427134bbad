/*
 * Tints a slider's track and thumb white once the base renderer has created the native control.
 */
using Android.Content;
using Android.Graphics;
using CaltaZo.Mobile.Droid.Helpers;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ExtSliderRenderer : SliderRenderer
    {
        public ExtSliderRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Slider> e)
        {
            base.OnElementChanged(e);
            // The null checks skip the tint when the control or either drawable is missing.
            Control?.ProgressDrawable?.SetColorFilter(Color.White);
            Control?.Thumb?.SetColorFilter(Color.White);
        }
    }
}
