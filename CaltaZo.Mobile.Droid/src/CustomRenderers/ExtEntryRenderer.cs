/*
 * Android entry renderer that removes the native background, shows the cursor, puts the text at
 * the bottom of the field and adds left padding.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ExtEntryRenderer : EntryRenderer
    {
        public ExtEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control?.SetBackgroundColor(Color.Transparent);
                Control.SetCursorVisible(true);
                Control.Gravity = GravityFlags.Bottom;
                // Padding is in raw pixels: 20 on the left and 5 on the other sides.
                Control.SetPadding(20, 5, 5, 5);
            }
        }
    }
}
