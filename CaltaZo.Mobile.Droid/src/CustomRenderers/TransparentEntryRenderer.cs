/*
 * Entry renderer that clears the native background, shows the cursor, uses light gray hint text,
 * centers the text vertically and adds left padding.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class TransparentEntryRenderer : EntryRenderer
    {
        public TransparentEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // All styling is skipped if the native control was not created.
            if (Control != null)
            {
                Control.SetBackgroundColor(Color.Transparent);
                Control.SetCursorVisible(true);
                Control.SetHintTextColor(Color.LightGray);
                Control.Gravity = GravityFlags.CenterVertical;
                // Padding is in raw pixels: 20 on the left and 5 on the other sides.
                Control.SetPadding(20, 5, 5, 5);
            }
        }
    }
}
