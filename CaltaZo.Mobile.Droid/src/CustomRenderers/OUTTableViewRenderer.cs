/*
 * Styles the native list of an OUTTableView when an element is attached. When SeperatorVisible is
 * None, the row and header dividers are removed; otherwise the dividers use SeperatorColor at one
 * pixel high.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class OUTTableViewRenderer : TableViewRenderer
  {
    public OUTTableViewRenderer(Context context) : base(context) { }

    protected override void OnElementChanged(ElementChangedEventArgs<TableView> e)
    {
      base.OnElementChanged(e);

      if (Control == null || e.NewElement == null)
        return;

      // A direct cast, so the element must be an OUTTableView.
      OUTTableView formsTable = (OUTTableView) e.NewElement;
      Android.Widget.ListView table = Control;

      if (formsTable.SeperatorVisible == SeparatorVisibility.None)
      {
        table.Divider = null;
        table.SetHeaderDividersEnabled(false);
      }
      else
      {
        table.Divider = new ColorDrawable(formsTable.SeperatorColor.ToAndroid());

        table.DividerHeight = 1;
      }
    }
  }
}
