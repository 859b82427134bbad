/*
 * Bridges the shared Lip control to the Android LipView. OnElementChanged creates the view once
 * and copies each new element's tint and background colour into it. OnElementPropertyChanged
 * recopies either colour when its property changes, and a Default background becomes transparent.
 */
using System.ComponentModel;
using Android.Content;
using SkiaSharp.Views.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using LIPControl = CaltaZo.Mobile.Controls.Lip;

namespace CaltaZo.Mobile.Droid.CustomRenderers.Lip
{
    public class LipRenderer : ViewRenderer<LIPControl, LipView>
    {
        private LipView _lip;

        public LipRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<LIPControl> e)
        {
            base.OnElementChanged(e);

            // Control is null only before the first SetNativeControl, so the same LipView is
            // reused for any later element.
            if (Control == null)
            {
                _lip = new LipView(Context);
                SetNativeControl(_lip);
            }
            if (e.NewElement != null)
            {
                _lip.TintColor = e.NewElement.TintColor.ToAndroid();
                // Default means no colour was set; transparent lets whatever is behind the view
                // show through.
                if (e.NewElement.BackgroundColor == Xamarin.Forms.Color.Default)
                    _lip.SetBackgroundColor(Android.Graphics.Color.Transparent);
                else
                    _lip.SetBackgroundColor(e.NewElement.BackgroundColor.ToAndroid());
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (_lip != null)
            {
                // Each matching property is copied independently; any other property name leaves
                // the view untouched.
                if (e.PropertyName == LIPControl.TintColorProperty.PropertyName)
                {
                    _lip.TintColor = Element.TintColor.ToAndroid();
                }
                if (e.PropertyName == LIPControl.BackgroundColorProperty.PropertyName)
                {
                    if (Element.BackgroundColor == Xamarin.Forms.Color.Default)
                        _lip.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    else
                        _lip.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
                }
            }
        }
    }
}
