/*
 * Underlines a label's native text by adding the underline paint flag when attached; detaching
 * leaves the flag set, and the cast throws if the control is not a TextView.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;

namespace CaltaZo.Mobile.Droid.Effects
{
    public class LabelUnderlineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var label = (TextView)Control;
            label.PaintFlags |= PaintFlags.UnderlineText;
        }

        protected override void OnDetached()
        {
        }
    }
}
