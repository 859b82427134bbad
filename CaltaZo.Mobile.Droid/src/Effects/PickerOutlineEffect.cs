/*
 * Restyles a native picker text field by making its background transparent and placing the
 * drawable named icon_arrow_down, fetched through ResourceManager, at its end edge (the right side
 * in left-to-right layouts). Controls of other types are left unchanged, and detaching restores
 * nothing.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.Effects
{
    public class PickerOutlineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (Control is not PickerEditText pickEditText) return;

            pickEditText.SetBackgroundColor(Color.Transparent);
            
            var drawable = ResourceManager.GetDrawable(pickEditText.Context, "icon_arrow_down");
            
            drawable = new ScaleDrawable(drawable, GravityFlags.NoGravity, 10, 10).Drawable;
            
            drawable.SetBounds(10, 10, 20, 20);
            
            pickEditText.SetCompoundDrawablesRelativeWithIntrinsicBounds(
                null,
                null,
                drawable,
                null
                );
        }

        protected override void OnDetached()
        {
        }
    }
}
