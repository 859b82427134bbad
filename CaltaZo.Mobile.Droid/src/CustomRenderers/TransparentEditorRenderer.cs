/*
 * Makes an editor's native text field scroll inside itself, with a vertical scroll bar inset in
 * the content and a transparent background. Scroll setup runs only when there was no old element,
 * while the background is cleared on every element change.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using CaltaZo.Mobile.Droid.Listeners;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using View = Android.Views.View;
using Math = Java.Lang.Math;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class TransparentEditorRenderer: EditorRenderer
    {
        public TransparentEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement == null)
            {
                var nativeEditText = Control;
                nativeEditText.OverScrollMode = OverScrollMode.IfContentScrolls;
                nativeEditText.ScrollBarStyle = ScrollbarStyles.InsideInset;
                nativeEditText.SetOnTouchListener(new DroidTouchListener());

                Control.VerticalScrollBarEnabled = true;
                // ScrollingMovementMethod lets the text be dragged to scroll inside the field.
                Control.MovementMethod = global::Android.Text.Method.ScrollingMovementMethod.Instance;
                Control.ScrollBarStyle = ScrollbarStyles.InsideInset;

                // An empty attribute list gives default scroll bar styling; InitializeScrollbars
                // reads it to set up the scroll bar, and the array is recycled afterwards.
                var attributeArray = Control?.Context?.Theme?.ObtainStyledAttributes(new int[] { });
                InitializeScrollbars(attributeArray);
                attributeArray?.Recycle();
            }

            Control?.SetBackgroundColor(Color.Transparent);
        }
    }
}
