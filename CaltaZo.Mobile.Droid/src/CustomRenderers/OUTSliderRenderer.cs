/*
 * Binds an OUTSlider to the native SeekBar. Minimum, maximum and value are copied as integers on
 * attach, element Value changes are pushed to the bar's progress, and user drags write the
 * progress back to Value. The progress side is tinted with MinSideColor and the thumb is replaced
 * with a drawable resource. Lifting the finger raises the element's selection-finished
 * notification. Handlers are removed from the old element when the element changes, and from both
 * element and control on dispose.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;
using CaltaZo.Mobile.Droid.Helpers;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class OUTSliderRenderer : SliderRenderer
  {
    public OUTSliderRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Slider> e)
    {
      base.OnElementChanged(e);

      if (e.OldElement != null)
      {
        e.OldElement.PropertyChanged -= ElementOnPropertyChanged;
      }

      if (Control != null && e.NewElement != null)
      {
        if (e.NewElement is OUTSlider formsUnSlider)
        {
          // The casts truncate, so a Value of 3.7 shows as progress 3.
          Control.Min = (int)formsUnSlider.Minimum;
          Control.Max = (int)formsUnSlider.Maximum;
          Control.Progress = (int)formsUnSlider.Value;

          Element.PropertyChanged += ElementOnPropertyChanged;

          Control?.ProgressDrawable?.SetColorFilter(formsUnSlider.MinSideColor.ToAndroid());
        }
        Control?.Thumb?.SetColorFilter(Android.Graphics.Color.White);
        var PrdThumb = ContextCompat.GetDrawable(Context, Resource.Drawable.thumb);
        Control.SetThumb(PrdThumb);
        Control.ProgressChanged += Control_ProgressChanged;
        Control.StopTrackingTouch += Control_StopTrackingTouch;
      }
    }

    private void ElementOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Matches the property by its name string.
      if (e.PropertyName == "Value")
      {
        if (sender is OUTSlider slider)
        {
          Control.Progress = (int)slider.Value;
        }
      }
    }

    /// <summary>
    /// Forwards to the base renderer's listener first. It then writes back only changes the user
    /// made, so progress set from Value does not loop back into Value.
    /// </summary>
    private void Control_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
    {
      ((SeekBar.IOnSeekBarChangeListener)this).OnProgressChanged(e.SeekBar, e.Progress, e.FromUser);
      if (Element is OUTSlider formsSlider && e.FromUser)
      {
        formsSlider.Value = e.Progress;
        if (e.SeekBar != null)
        {
          e.SeekBar.Progress = e.Progress;
        }
      }
    }

    private void Control_StopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
    {
      ((CaltaZo.Mobile.Controls.ISliderController)Element)?.SendSelectionFinished();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (Element != null)
        {
          Element.PropertyChanged -= ElementOnPropertyChanged;
        }
        if (Control != null)
        {
          Control.ProgressChanged -= Control_ProgressChanged;
          Control.StopTrackingTouch -= Control_StopTrackingTouch;
        }
      }
      base.Dispose(disposing);
    }
  }
}
