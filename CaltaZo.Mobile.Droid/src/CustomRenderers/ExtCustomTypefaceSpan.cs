/*
 * Text span that draws and measures its text with a given Typeface object rather than one looked
 * up by family name. Drawing and measuring both set that typeface on the paint, so measured widths
 * match what is drawn.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{

    public class ExtCustomTypefaceSpan : TypefaceSpan
    {
        private readonly Typeface _typeFace;

        /// <summary>
        /// fontFamily only goes to the base span; _typeFace decides which font is used.
        /// </summary>
        public ExtCustomTypefaceSpan(string fontFamily, Typeface typeFace)
            : base(fontFamily)
        {
            _typeFace = typeFace;
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            ApplyCustomTypeFace(ds, _typeFace);
        }
        public override void UpdateMeasureState(TextPaint paint)
        {
            ApplyCustomTypeFace(paint, _typeFace);
        }   
        private static void ApplyCustomTypeFace(TextPaint paint, Typeface typeFace)
        {
            TypefaceStyle oldStyle;

            Typeface old = paint.Typeface;
            if (old == null)
            {
                oldStyle = 0;
            }
            else
            {
                oldStyle = old.Style;
            }
            paint.SetTypeface(typeFace);
        }      
    }
}
