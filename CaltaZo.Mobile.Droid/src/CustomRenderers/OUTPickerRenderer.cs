/*
 * Shows a picker with a transparent background and applies the OUTPicker's font family and size to
 * its native edit text. Fonts are updated on attach and whenever either font property changes,
 * before the base renderer handles that change.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using AView = Android.Views.View;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class OUTPickerRenderer : Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer
  {
    public OUTPickerRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
    {
      base.OnElementChanged(e);

      if (Control != null && e.NewElement != null)
      {
        Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
        UpdateFont();
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == OUTPicker.FontFamilyProperty.PropertyName ||
          e.PropertyName == OUTPicker.FontSizeProperty.PropertyName)
      {
        UpdateFont();
      }

      base.OnElementPropertyChanged(sender, e);
    }

    private void UpdateFont()
    {
      // Does nothing unless the element is an OUTPicker and the control is an EditText.
      if (Element is OUTPicker element && Control is EditText control)
      {

        string fontFamily = element.FontFamily;
        double fontSize = element.FontSize;
        Xamarin.Forms.Font font;
        // A null family falls back to the system font at the same size.
        if (fontFamily!= null)
        {
          font = Xamarin.Forms.Font.OfSize(fontFamily, fontSize);
        }
        else
        {
          font = Xamarin.Forms.Font.SystemFontOfSize(fontSize);
        }

        // The typeface comes from the Forms font through the platform's font extensions; the size
        // is set separately below.
        control.Typeface = Xamarin.Forms.Platform.Android.FontExtensions.ToTypeface(font: font);
        // fontSize is turned into pixels and then set with the Px unit, so density is applied
        // once.
        control.SetTextSize(ComplexUnitType.Px, (int)CaltaZo.Mobile.Droid.Helpers.AndroidUtils.ConvertDpToPixels(this.Context, System.Convert.ToSingle(fontSize)));
      }
    }
  }
}
