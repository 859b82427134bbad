/*
 * Scroll view renderer that turns off the horizontal scroll bar of its first native child whenever
 * a property of the element changes.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using CaltaZo.Mobile.Controls;
using ScrollView = Xamarin.Forms.Platform.Android.ScrollViewRenderer;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ScrollViewRenderer : ScrollView
    {
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            // Only the first attachment, with no old element and an element present, gets past
            // here and subscribes to PropertyChanged.
            if (e.OldElement != null || Element == null)
                return;

            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= OnElementPropetyChanged;
            }

            e.NewElement.PropertyChanged += OnElementPropetyChanged;
        }

        private void OnElementPropetyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (ChildCount > 0)
            {
                // The scroll bar is turned off on the child rather than on the scroll view itself,
                // and only once a child exists.
                GetChildAt(0).HorizontalScrollBarEnabled = false;
            }
        }
    }
}
