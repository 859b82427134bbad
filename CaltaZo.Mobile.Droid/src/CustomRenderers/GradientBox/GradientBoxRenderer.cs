/*
 * Bridges the shared GradientBox control to the Android GradientBoxView. OnElementChanged creates
 * the native view once and copies the new element's tint, background and fade colour into it.
 * OnElementPropertyChanged copies each of those three again whenever that property changes. In
 * both places a Default background colour becomes transparent.
 */
using System.ComponentModel;
using Android.Content;
using SkiaSharp.Views.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using GBControl = CaltaZo.Mobile.Controls.GradientBox;

namespace CaltaZo.Mobile.Droid.CustomRenderers.GradientBox
{
    public class GradientBoxRenderer : ViewRenderer<GBControl, GradientBoxView>
    {
        /// <summary>
        /// The native view, also handed to SetNativeControl; both handlers write to this field
        /// rather than to Control.
        /// </summary>
        private GradientBoxView _box;
        public GradientBoxRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GBControl> e)
        {
            base.OnElementChanged(e);

            // Control is null only until the first SetNativeControl, so one GradientBoxView serves
            // every element later assigned to this renderer.
            if (Control == null)
            {
                _box = new GradientBoxView(Context);
                SetNativeControl(_box);
            }
            if (e.NewElement != null)
            {
                // TintColor is applied before GradientFadeToColor. Neither takes effect in the
                // gradient until the view has been laid out.
                _box.TintColor = e.NewElement.TintColor.ToAndroid();

                // Color.Default means no colour was set; it is mapped to transparent so the view's
                // area shows whatever lies behind it.
                if (e.NewElement.BackgroundColor == Color.Default)
                    _box.SetBackgroundColor(Android.Graphics.Color.Transparent);
                else
                    _box.SetBackgroundColor(e.NewElement.BackgroundColor.ToAndroid());

                _box.GradientFadeToColor = e.NewElement.GradientFadeToColor.ToAndroid();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (_box != null)
            {
                // The three checks are independent ifs, each copying one element property;
                // property names that match none of them are ignored.
                if (e.PropertyName == GBControl.TintColorProperty.PropertyName)
                {
                    _box.TintColor = Element.TintColor.ToAndroid();
                }
                if (e.PropertyName == GBControl.BackgroundColorProperty.PropertyName)
                {
                    if (Element.BackgroundColor == Color.Default)
                        _box.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    else
                        _box.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
                }
                // This updates the stored colour and, once the view has been laid out, the
                // shader.
                if (e.PropertyName == GBControl.GradientFadeToColorProperty.PropertyName)
                {
                    _box.GradientFadeToColor = Element.GradientFadeToColor.ToAndroid();
                }
            }
        }
    }
}
