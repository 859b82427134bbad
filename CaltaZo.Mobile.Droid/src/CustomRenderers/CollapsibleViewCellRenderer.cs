/*
 * Takes the base renderer's Android view for a collapsible cell and hides it when the cell's
 * IsVisible is false. A hidden cell is set to Gone so it takes no layout space, and the cell is
 * then asked to recompute its size.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using ViewCellRenderer = Xamarin.Forms.Platform.Android.ViewCellRenderer;
using CaltaZo.Mobile.Controls;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class CollapsibleViewCellRenderer : ViewCellRenderer
    {
        protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, ViewGroup parent, Context context)
        {
            var resultView = base.GetCellCore(item, convertView, parent, context);

            // The cast throws if this renderer is used for any other kind of cell.
            var collapsibleViewCell = (CollapsibleViewCell)item;

            if (collapsibleViewCell.IsVisible)
            {
                resultView.Visibility = ViewStates.Visible;
                return resultView;
            }

            resultView.Visibility = ViewStates.Gone;
            // Only hidden cells reach this call; visible cells return above with their size
            // untouched.
            collapsibleViewCell.ForceUpdateSize();

            return resultView;
        }
    }
}
