/*
 * Tints a drawable with one colour in SrcIn mode, which paints the colour only where the drawable
 * has pixels; a null drawable is ignored.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace CaltaZo.Mobile.Droid.Helpers
{
    public static class DrawingExtensions
    {
        public static void SetColorFilter(this Drawable drawable, Color color)
        {
            if (drawable == null)
            {
                return;
            }

            if (PorterDuff.Mode.SrcIn is { })
                drawable.SetColorFilter(new PorterDuffColorFilter(color, PorterDuff.Mode.SrcIn));
        }
    }
}
